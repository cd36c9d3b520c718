using System;
using System.Collections.Generic;
using WelraNia.Bridge.Device;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using WelraNia.Common;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WelraNia.View.Controls
{
    /// <summary>
    /// Interaction logic for DeviceTab.xaml
    /// </summary>
    public partial class DeviceTab : UserControl, INotifyPropertyChanged
    {
        #region Event Handlers
        /// <summary>
        /// PropertyChanged event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Dependency Properties
        /// <summary>
        /// The device identifier dependency property
        /// </summary>
        public static readonly DependencyProperty DeviceIdentifierProperty = DependencyProperty.Register("DeviceIdentifier", typeof(DeviceIdentifier), typeof(DeviceTab));

        /// <summary>
        /// The device name property
        /// </summary>
        public static readonly DependencyProperty DeviceNameProperty = DependencyProperty.Register("DeviceName", typeof(DeviceName), typeof(DeviceTab));

        /// <summary>
        /// A Dictionary that holds all Device Identifier with a flag if it is Selected
        /// </summary>
        public static readonly DependencyProperty IsSelectedCollectionProperty = DependencyProperty.Register("IsSelectedCollection", typeof(DictionaryEx<DeviceIdentifier, bool>), typeof(DeviceTab));

        /// <summary>
        /// Declare routed event
        /// </summary>
        public static readonly RoutedEvent SelectionChangedRoutedEvent = EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(DeviceTab));

        #endregion

        #region Properties
        /// <summary>
        /// Shows if item is selected
        /// </summary>
        public DictionaryEx<DeviceIdentifier, bool> IsSelectedCollection { get => (DictionaryEx<DeviceIdentifier, bool>)GetValue(IsSelectedCollectionProperty); set => SetValue(IsSelectedCollectionProperty, value); }

        /// <summary>
        /// GUID of Device
        /// </summary>
        public DeviceIdentifier DeviceIdentifier { get => (DeviceIdentifier)GetValue(DeviceIdentifierProperty); set => SetValue(DeviceIdentifierProperty, value); }

        /// <summary>
        /// User specified name of device
        /// </summary>
        public DeviceName DeviceName { get => (DeviceName)GetValue(DeviceNameProperty); set => SetValue(DeviceNameProperty, value); }

        /// <summary>
        /// Declare routed event
        /// </summary>
        public event RoutedEventHandler SelectionChanged
        {
            // Registers on the routed event, so handlers also receive the event when it bubbles
            // from this tab to an ancestor that subscribed.
            add { AddHandler(SelectionChangedRoutedEvent, value); }
            remove { RemoveHandler(SelectionChangedRoutedEvent, value); }
        }

        /// <summary>
        /// Whether or not this DeviceTab is selected
        /// </summary>
        public bool IsSelected
        {
            // Read-only and derived from the shared dictionary, so every tab bound to the same
            // collection sees one state. Selecting a tab clears all other keys, so at most one
            // device reads true.
            get
            {
                // Check the collection is set
                if (IsSelectedCollection != null)
                {
                    // The Loaded handler writes this device's key, so the entry exists once the
                    // tab has loaded.
                    return IsSelectedCollection[DeviceIdentifier];
                }
                else
                {
                    // With no collection bound, the tab reads as unselected rather than failing.
                    return false;
                }
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Load in XAML information
        /// </summary>
        public DeviceTab()
        {
            // Wires up the Loaded, MouseDown and KeyDown handlers declared in the XAML.
            InitializeComponent();
        }

        #endregion

        #region Event Methods
        /// <summary>
        /// Resets the selection once the tab is loaded and listens for selection changes
        /// </summary>
        /// <param name="InSender">The corresponding object that is being interacted with</param>
        /// <param name="InArgs">Properties associated with interaction</param>
        private void DeviceTab_Loaded(object InSender, RoutedEventArgs InArgs)
        {
            // Start out unselected
            IsSelectedCollection[DeviceIdentifier] = false;

            // Subscribe to value changes of the collection
            DictionaryEx<DeviceIdentifier, bool> MyCollection = IsSelectedCollection;
            // Subscribed after the reset to false, so that reset is not reported through this
            // handler. After this, a change made by another tab, such as a selection elsewhere
            // clearing this key, raises IsSelected here.
            MyCollection.OnValueChanged += IsSelectedCollection_ValueChanged;
        }

        /// <summary>
        /// Event for when label is clicked on
        /// </summary>
        /// <param name="InSender">The corresponding object that is being interacted with</param>
        /// <param name="InArgs">Properties associated with interaction</param>
        private void Label_MouseDown(object InSender, MouseButtonEventArgs InArgs)
        {
            // Check if it's the Grid the user has selected
            if (InSender is Grid)
            {
                // Toggle selection
                OnSelectionChanged();
            }

            // Set flag to true
            InArgs.Handled = true;
        }

        /// <summary>
        /// User presses key whilst interacting with sender
        /// </summary>
        /// <param name="InSender">The corresponding object that is being interacted with</param>
        /// <param name="InArgs">Properties associated with interaction</param>
        private void Label_MouseLeftButtonDown(object InSender, KeyEventArgs InArgs)
        {
            // Check if user presses the Return Key
            if (InArgs.Key == Key.Return)
            {
                // Set flag to true
                InArgs.Handled = true;

                // Check if the sender is a Label
                if (InSender is Label)
                {
                    // Toggle selection
                    OnSelectionChanged();
                }
            }
        }

        /// <summary>
        /// Informs subscribers when the selection of this device changed
        /// </summary>
        /// <param name="InIdentifier">The device whose selection changed</param>
        private void IsSelectedCollection_ValueChanged(DeviceIdentifier InIdentifier)
        {
            // Check if it's this device
            if (InIdentifier == DeviceIdentifier)
            {
                // The name is passed explicitly because CallerMemberName would supply this
                // handler's name. IsSelected has no setter, so this call is the only way bindings
                // learn the value changed.
                OnPropertyChanged("IsSelected");
            }
        }
        #endregion

        #region Additional Methods
        /// <summary>
        /// Sets the selection of this device, deselecting all others when selected
        /// </summary>
        /// <param name="InValue">Whether this device is selected</param>
        internal void SetAllSelected(bool InValue = true)
        {
            // Check if the IsSelected Column Value is True
            if (InValue)
            {
                // Loop around each Key within currently selected Dictionary
                foreach (DeviceIdentifier MyKey in IsSelectedCollection.Keys)
                {
                    // Check if the Key doesn't match the current Device Identifier
                    if (MyKey != DeviceIdentifier)
                    {
                        // Set it to false
                        IsSelectedCollection[MyKey] = false;
                    }
                }
            }

            // Update current device identifier flag of selection
            IsSelectedCollection[DeviceIdentifier] = InValue;
        }

        /// <summary>
        /// Toggles the selection and raises the Selected routed event
        /// </summary>
        private void OnSelectionChanged()
        {
            // The source is this device when it becomes selected, otherwise null
            DeviceIdentifier MySource = IsSelected ? null : DeviceIdentifier;

            // Toggle the selection
            SetAllSelected(!IsSelected);

            // Introduce new routed event
            RoutedEventArgs MyArgs = new RoutedEventArgs(SelectionChangedRoutedEvent, MySource);
            // Bubbles to ancestors. The args carry this device's identifier when the toggle
            // selected it and null when it deselected it; MySource was read before the toggle.
            RaiseEvent(MyArgs);
        }

        /// <summary>
        /// State that the value has been changed
        /// </summary>
        /// <param name="InValue">The name of the property that has been updated</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string InValue = null)
        {
            // The null-conditional makes raising with no subscribers a no-op.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(InValue));
        }
        #endregion
    }
}
