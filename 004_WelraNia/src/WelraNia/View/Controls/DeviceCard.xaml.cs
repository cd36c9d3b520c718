/*
 * A WPF card control that shows one device's name, type, firmware, serial and changelog through
 * dependency properties, and derives visibility, opacity and tooltip values from them for its XAML
 * to bind. The derived values are plain getters with no storage, so the change callbacks on
 * NewFirmwareAvailable, Skipped, FirmwareChangelog and UnknownDevice raise PropertyChanged for
 * both the source property and each getter built on it. Clicking the changelog hands its text to a
 * message box captioned with the device name.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelraNia.Bridge.Device;

namespace WelraNia.View.Controls
{
    public partial class DeviceCard : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by OnPropertyChanged for the computed getters, which have no dependency property
        /// of their own to signal a change.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This property and DeviceType, FirmwareVersion and SerialNumberString are registered
        /// without a change callback, so changing them raises no PropertyChanged from this class.
        /// </summary>
        public static readonly DependencyProperty DeviceNameProperty = DependencyProperty.Register(
            nameof(DeviceName), typeof(string), typeof(DeviceCard));

        public string DeviceName
        {
            get => (string)GetValue(DeviceNameProperty);
            set => SetValue(DeviceNameProperty, value);
        }

        public static readonly DependencyProperty DeviceTypeProperty = DependencyProperty.Register(
            nameof(DeviceType), typeof(DeviceType), typeof(DeviceCard));

        public DeviceType DeviceType
        {
            get => (DeviceType)GetValue(DeviceTypeProperty);
            set => SetValue(DeviceTypeProperty, value);
        }

        public static readonly DependencyProperty FirmwareVersionProperty = DependencyProperty.Register(
            nameof(FirmwareVersion), typeof(string), typeof(DeviceCard));

        public string FirmwareVersion
        {
            get => (string)GetValue(FirmwareVersionProperty);
            set => SetValue(FirmwareVersionProperty, value);
        }

        /// <summary>
        /// Registered under the name SerialNumberString, so that is the name bindings and the CLR
        /// wrapper must use.
        /// </summary>
        public static readonly DependencyProperty SerialNumberProperty = DependencyProperty.Register(
            nameof(SerialNumberString), typeof(string), typeof(DeviceCard));

        public string SerialNumberString
        {
            get => (string)GetValue(SerialNumberProperty);
            set => SetValue(SerialNumberProperty, value);
        }

        /// <summary>
        /// Defaults to false because no default value is given for this bool.
        /// </summary>
        public static readonly DependencyProperty NewFirmwareAvailableProperty = DependencyProperty.Register(
            nameof(NewFirmwareAvailable), typeof(bool), typeof(DeviceCard), new PropertyMetadata(OnNewFirmwareAvailableChanged));

        private static void OnNewFirmwareAvailableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DeviceCard obj)
            {
                // The callback is static and not inside the property, so it passes names
                // explicitly instead of relying on CallerMemberName.
                obj.OnPropertyChanged(nameof(NewFirmwareAvailable));
                obj.OnPropertyChanged(nameof(NewFirmwareAvailableVisibility));
            }
        }

        public bool NewFirmwareAvailable
        {
            get => (bool)GetValue(NewFirmwareAvailableProperty);
            set => SetValue(NewFirmwareAvailableProperty, value);
        }

        public static readonly DependencyProperty SkippedProperty = DependencyProperty.Register(
            nameof(Skipped), typeof(bool), typeof(DeviceCard), new PropertyMetadata(OnSkippedChanged));
        
        private static void OnSkippedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DeviceCard obj)
            {
                obj.OnPropertyChanged(nameof(Skipped));
                // Skipped only feeds LatestFirmwareVisibility, so that is the only getter raised
                // here.
                obj.OnPropertyChanged(nameof(LatestFirmwareVisibility));
            }
        }

        public bool Skipped
        {
            get => (bool)GetValue(SkippedProperty);
            set => SetValue(SkippedProperty, value);
        }

        public static readonly DependencyProperty FirmwareChangelogProperty = DependencyProperty.Register(
            nameof(FirmwareChangelog), typeof(string), typeof(DeviceCard), new PropertyMetadata(OnFirmwareChangelogChanged));

        private static void OnFirmwareChangelogChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DeviceCard obj)
            {
                obj.OnPropertyChanged(nameof(FirmwareChangelog));
            }
        }

        public string FirmwareChangelog
        {
            get => (string)GetValue(FirmwareChangelogProperty);
            set => SetValue(FirmwareChangelogProperty, value);
        }

        public static readonly DependencyProperty UnknownDeviceProperty = DependencyProperty.Register(
            nameof(UnknownDevice), typeof(bool), typeof(DeviceCard), new PropertyMetadata(OnUnknownDeviceChanged));

        /// <summary>
        /// CardOpacity, MouseOverToolTip and the three firmware visibilities depend on UnknownDevice,
        /// so each change raises them too.
        /// </summary>
        private static void OnUnknownDeviceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DeviceCard obj)
            {
                obj.OnPropertyChanged(nameof(UnknownDevice));
                obj.OnPropertyChanged(nameof(CardOpacity));
                obj.OnPropertyChanged(nameof(MouseOverToolTip));
                obj.OnPropertyChanged(nameof(FirmwareVisibility));
                obj.OnPropertyChanged(nameof(NewFirmwareAvailableVisibility));
                obj.OnPropertyChanged(nameof(LatestFirmwareVisibility));
            }
        }

        public bool UnknownDevice
        {
            get => (bool)GetValue(UnknownDeviceProperty);
            set => SetValue(UnknownDeviceProperty, value);
        }

        /// <summary>
        /// The firmware row is hidden for unknown devices whatever the other flags hold.
        /// </summary>
        public Visibility FirmwareVisibility => !UnknownDevice ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Visible only when both conditions hold: for example, UnknownDevice false with
        /// NewFirmwareAvailable true gives Visible, and UnknownDevice true gives Collapsed in every
        /// case.
        /// </summary>
        public Visibility NewFirmwareAvailableVisibility => !UnknownDevice && NewFirmwareAvailable ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Both flags must be false to show the latest-firmware row, so setting either one hides
        /// it.
        /// </summary>
        public Visibility LatestFirmwareVisibility => !UnknownDevice && !Skipped ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Gives 0.5 through ReadonlyOpacity for an unknown device and full opacity otherwise.
        /// </summary>
        public double CardOpacity => UnknownDevice ? ReadonlyOpacity : 1.0;

        /// <summary>
        /// With UnknownDevice true and DeviceName "Mouse" this gives "Unknown device: Mouse".
        /// string.Concat treats a null name as empty, so it then gives only the prefix.
        /// </summary>
        public string MouseOverToolTip => string.Concat(UnknownDevice ? "Unknown device: " : "", ReadonlyTooltip);


        /// <summary>
        /// Opacity of the card of a device the program does not know.
        /// </summary>
        public double ReadonlyOpacity => 0.5;

        /// <summary>
        /// Reads DeviceName on each call. Only the UnknownDevice callback raises MouseOverToolTip,
        /// and DeviceName has no callback of its own.
        /// </summary>
        public string ReadonlyTooltip => DeviceName;

        /// <summary>
        /// Defaults the name to the calling member, so a call from inside a property's setter names
        /// that property.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public DeviceCard()
        {
            InitializeComponent();
        }

        private async void OnChangelogMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the event handled so it stops routing up to ancestor elements of the changelog
            // element.
            e.Handled = true;
            // The changelog text is the message and the device name the caption. The handler is
            // async void, so exceptions from the await are not returned to the caller.
            await MessageBoxes.ShowMessage(FirmwareChangelog, DeviceName, MessageBoxButton.OK);
        }
    }
}
