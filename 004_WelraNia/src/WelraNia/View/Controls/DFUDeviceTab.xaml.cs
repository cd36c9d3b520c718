/*
 * A WPF user control that shows one DFU device as a selectable tab; its selected state lives in a
 * dictionary shared between tabs, keyed by device identifier, not in the control itself. On load
 * it adds its own entry as unselected and listens for that entry to change so it can raise a
 * change for IsSelected. A click on the Grid, or Space or Enter on the Label, toggles the
 * selection. In multi-select mode it writes the dictionary directly; otherwise it raises a
 * bubbling SelectionChanged event. IsSelectedCollection must be assigned before Loaded fires.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Common;

namespace WelraNia.View.Controls
{
    /// <summary>
    /// DFUDeviceTab.xaml 的交互逻辑
    /// </summary>
    public partial class DFUDeviceTab : UserControl, INotifyPropertyChanged
    {
        #region deps
        public static readonly DependencyProperty DFUDeviceIdentifierProperty =
                DependencyProperty.Register("DFUDeviceIdentifier", typeof(DfuDeviceIdentifier), typeof(DFUDeviceTab));
        public static readonly DependencyProperty DFUDeviceNameProperty =
                DependencyProperty.Register("DFUDeviceName", typeof(DfuDeviceName), typeof(DFUDeviceTab));
        public static readonly DependencyProperty IsSelectedCollectionProperty =
                DependencyProperty.Register("IsSelectedCollection", typeof(DictionaryEx<DfuDeviceIdentifier, bool>), typeof(DFUDeviceTab));
        #endregion

        #region events
        public event RoutedEventHandler SelectionChanged
        {
            add { AddHandler(SelectionChangedRoutedEvent, value); }
            remove { RemoveHandler(SelectionChangedRoutedEvent, value); }
        }
        public static readonly RoutedEvent SelectionChangedRoutedEvent = EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(DFUDeviceTab));
        #endregion

        #region properties
        public DictionaryEx<DfuDeviceIdentifier, bool> IsSelectedCollection
        {
            get { return (DictionaryEx<DfuDeviceIdentifier, bool>)GetValue(IsSelectedCollectionProperty); }
            set { SetValue(IsSelectedCollectionProperty, value); }
        }
        public DfuDeviceIdentifier DFUDeviceIdentifier
        {
            get { return (DfuDeviceIdentifier)GetValue(DFUDeviceIdentifierProperty); }
            set { SetValue(DFUDeviceIdentifierProperty, value); }
        }
        public DfuDeviceName DFUDeviceName
        {
            get { return (DfuDeviceName)GetValue(DFUDeviceNameProperty); }
            set { SetValue(DFUDeviceNameProperty, value); }
        }
        /// <summary>
        /// Reads this tab's entry from the shared dictionary and falls back to false while no
        /// collection is assigned.
        /// </summary>
        public bool IsSelected { get { if (IsSelectedCollection != null) return IsSelectedCollection[DFUDeviceIdentifier]; return false; } }
        #endregion

        #region constructor
        public DFUDeviceTab()
        {
            InitializeComponent();
        }
        #endregion

        #region events handler
        void SelectableTabItem_Loaded(object sender, RoutedEventArgs e)
        {
            // Adds this tab's entry so that loops over Keys in SetAllSelected, run from any tab,
            // reach it.
            IsSelectedCollection[DFUDeviceIdentifier] = false;
            // The dictionary's callback fires for changes to any key, so only changes to this
            // tab's own identifier notify bindings.
            IsSelectedCollection.OnValueChanged += changedIdentifier =>
            {
                if (changedIdentifier == DFUDeviceIdentifier)
                    OnPropertyChanged("IsSelected");
            };
        }

        void SelectableTabItem_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is Grid)
                SelectThis();
            // The event is marked handled even when the sender is not the Grid, so it stops
            // bubbling here.
            e.Handled = true;
        }

        void SelectableTabItem_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.Space || e.Key == Key.Enter) && sender is Label)
                SelectThis();
            e.Handled = true;
        }
       
        #endregion
        #region functions
        private void SelectThis()
        {
            if (DFUDeviceSelection.IsMultiSelect)
            {
                SetAllSelected(!IsSelected);
                return;
            }
            // Toggle in single-select mode: a selected tab sends null, and an unselected one sends
            // its own identifier. The dictionary is left for whoever handles the event to update.
            DfuDeviceIdentifier identifier = IsSelected ? null : DFUDeviceIdentifier;
            RaiseEvent(new RoutedEventArgs(SelectionChangedRoutedEvent, identifier));
        }

        /// <summary>
        /// With true, every other key is set false and then this one true; for keys A, B and C on
        /// tab B, this gives A=false, C=false, B=true. With false, only this tab's entry is
        /// cleared.
        /// </summary>
        internal void SetAllSelected(bool isSelected = true)
        {
            if (isSelected)
                foreach (var item in IsSelectedCollection.Keys)
                    if (item != DFUDeviceIdentifier)
                        IsSelectedCollection[item] = false;
            IsSelectedCollection[DFUDeviceIdentifier] = isSelected;
        }
        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
