/*
 * Edits the stored settings of one device, found by its serial number: a skip flag and a left,
 * right or neither position. Both are read from Logic.Devices in the constructor, and every later
 * change is written back and saved right away. The window is its own DataContext, so its bindings
 * use these properties. Change notices are raised only when the window loads. Undo asks for
 * confirmation, reverts the device's changes through Logic, then reloads the main window's frame.
 */
using WelraNia.Device;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelraNia.AppInfo;
using WelraNia.Model;
using WelraNia.Utilities;

namespace WelraNia.View
{
    /// <summary>
    /// Interaction logic for DeviceConfigurationWindow.xaml
    /// </summary>
    public partial class DeviceConfigurationWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Key for every config read and write in this window. It is set once in the constructor.
        /// </summary>
        private readonly string serialNumber;

        /// <summary>
        /// The setter stores the flag as the config's True or False text and saves the whole device
        /// list. It raises no PropertyChanged, so the UI updates only from its own binding.
        /// </summary>
        public bool Skip
        {
            get => skip;
            set
            {
                skip = value;
                Config.TrySetPropertyValue(Logic.Devices, true, serialNumber, Properties.Device.skip,
                    value ? Properties.Device.Values[Properties.Device.skip].True : Properties.Device.Values[Properties.Device.skip].False);
                Logic.SaveDevices(Logic.Devices);
            }
        }
        private bool skip = false;

        public string Position
        {
            get => position;
            set
            {
                position = value;
                // Stores the raw text. A value that is neither Left nor Right still shows as index
                // 2 in PositionSelectedIndex.
                Config.TrySetPropertyValue(Logic.Devices, true, serialNumber, Properties.Device.position, value);
                Logic.SaveDevices(Logic.Devices);
            }
        }
        // For UI
        public int PositionSelectedIndex
        {
            // Maps the stored text to a list index: Left gives 0, Right gives 1, and any other
            // text, including Neither, gives 2.
            get
            {
                if (position.Equals(Properties.Device.Values[Properties.Device.position].Left))
                {
                    return 0;
                }
                else if (position.Equals(Properties.Device.Values[Properties.Device.position].Right))
                {
                    return 1;
                }
                return 2;
            }
            set
            {
                // Goes through Position so that a choice made in the UI is saved at once. Any
                // index other than 0 or 1, such as -1, is stored as Neither.
                Position = value switch
                {
                    0 => Properties.Device.Values[Properties.Device.position].Left,
                    1 => Properties.Device.Values[Properties.Device.position].Right,
                    _ => Properties.Device.Values[Properties.Device.position].Neither,
                };
            }
        }

        private string position;

        public event PropertyChangedEventHandler? PropertyChanged;

        public Visibility PositionVisibility { get; private set; } = Visibility.Collapsed;
        public Visibility EnterDFUVisibility { get; private set; } = Visibility.Collapsed;

        public DeviceConfigurationWindow(string serialNumber, bool displayPositionUI = false, bool displayEnterDFUUI = false)
        {
            this.serialNumber = serialNumber;
            // Sets the field, not the property, so opening the window does not save the skip flag.
            skip = string.Equals(Config.GetPropertyValue(Logic.Devices, true, serialNumber, Properties.Device.skip), Properties.Device.Values[Properties.Device.skip].True);

            if (displayPositionUI)
            {
                PositionVisibility = Visibility.Visible;
            }

            position = Config.GetPropertyValue(Logic.Devices, true, serialNumber, Properties.Device.position);
            // A missing position is stored as Neither through the property, which also saves it. A
            // position that is already stored is only read into the field.
            if (string.IsNullOrEmpty(position))
            {
                Position = Properties.Device.Values[Properties.Device.position].Neither;
            }

            if (displayEnterDFUUI)
            {
                EnterDFUVisibility = Visibility.Visible;
            }

            // Owner is set before InitializeComponent. The window then takes the main window's
            // size when there is one.
            Owner = App.Current.MainWindow;
            DataContext = this;
            InitializeComponent();
            if (Owner != null)
            {
                Width = Owner.Width;
                Height = Owner.Height;
            }
        }

        private void ActionButton_Click(object sender, RoutedEventArgs e)
        {
            LogicActions.MoveWindowAndKeepSizes(this);
        }

        private void DeviceConfigurationWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The values were set before any binding existed and the setters raise no notice, so
            // these calls make the bound controls read them now.
            OnPropertyChanged(nameof(Skip));
            OnPropertyChanged(nameof(Position));
            OnPropertyChanged(nameof(PositionSelectedIndex));
        }

        private void Header_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            LogicActions.PreventFromActions(e);
            LogicActions.MoveWindowAndKeepSizes(this);
        }

        async private void Undo_Click(object sender, RoutedEventArgs e)
        {
            var messageBoxResult = await MessageBox.Show(AppLocalization.ResourceManager.GetString(nameof(Properties.LocalizationStringResource.message_undoAllChanges))!,
                AppLocalization.ResourceManager.GetString(nameof(Properties.LocalizationStringResource.title_confirmation))!, MessageBoxButton.YesNo);
            if (messageBoxResult != MessageBoxResult.Yes) return;

            // Reverts only this device's changes. The skip and position fields are not read again
            // here.
            await Logic.PerformOnUI(async workflow => await Logic.UndoChangesAsync(workflow, serialNumber));
            (App.Current?.MainWindow?.Content as Frame)?.Navigate((App.Current?.MainWindow?.Content as Frame)?.Content);
            LogicActions.MoveWindowAndKeepSizes(this);
        }


        #region INotifyPropertyChanged Members

        // Raise PropertyChanged event.
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null!)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
