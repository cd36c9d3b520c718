using System;
using System.Threading.Tasks;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.Messages;
using WelraNia.Network;
using WelraNia.Bridge;
using WelraNia.Common;

/// <summary>
/// Proxy holder: each member stands for the call written in it.
/// </summary>
internal static partial class Flags
{
    internal static partial class Holder13
    {
        /// <summary>
        /// Sends the current settings to the bridge.
        /// </summary>
        internal static Task Member24(UdpCommunication comm, Configuration conf) => comm.ConfigurationUpdate(conf);
    }
    internal static partial class Group64
    {
        /// <summary>
        /// Serial numbers are equal.
        /// </summary>
        internal static readonly Func<string, string, bool> Item01 = (a, b) => string.Equals(a, b);

        /// <summary>
        /// The new text differs from the current one.
        /// </summary>
        internal static readonly Func<string, string, bool> Item02 = (value, current) => !string.Equals(value, current);
    }

    internal static partial class Group69
    {
        /// <summary>
        /// Sets a device's new-firmware mark.
        /// </summary>
        internal static readonly Action<DeviceItem, bool> Item60 = (item, value) => item.NewFirmwareAvailable = value;
    }

    internal static partial class Group77
    {
        /// <summary>
        /// The one form in which device serial numbers are kept and compared.
        /// </summary>
        internal static readonly Func<string, string> Item35 = serial => serial.Trim();

        internal static readonly Func<DeviceUpdate.Device, string> Item44 = info => info.SerialNumber;

        internal static readonly Func<DeviceEntryList.DeviceEntry, string> Item46 = entry => entry.Caption;

        internal static readonly Func<DeviceUpdate.Device, string> Item47 = info => info.FirmwareVersion;

        internal static readonly Func<DeviceEntryList.DeviceEntry, string> Item48 = entry => entry.Label;

        internal static readonly Func<FirmwareInfo, string> Item20 = info => info.ReleaseDate;

        internal static readonly Func<FirmwareInfo, string> Item21 = info => info.Notes;
    }

    internal static partial class Holder12
    {
        /// <summary>
        /// Hash of a serial number or identifier (0 for null).
        /// </summary>
        internal static readonly Func<object, int> Member34 = value => value?.GetHashCode() ?? 0;
    }
}

// Firmware Update page (FirmwareUpdate.2.xaml.cs, FirmwareUpdateDecompiled.cs).
internal static partial class Flags
{
    internal static partial class Group66
    {
        /// <summary>
        /// Clears the page's texts and progress.
        /// </summary>
        internal static readonly global::System.Action<global::WelraNia.View.ContentPages.FirmwareUpdate> Item57 = page => page.ResetLabels();
    }

    internal static partial class Holder06
    {
        internal static readonly global::System.Func<string, string, string, string> Member01 = string.Concat;
    }

    internal static partial class Group69
    {
        internal static readonly global::System.Action<global::WelraNia.View.ContentPages.FirmwareUpdate, bool> Item29 = (page, value) => page.ProgressIndeterminate = value;

        internal static readonly global::System.Action<global::WelraNia.View.ContentPages.FirmwareUpdate, bool> Item30 = (page, value) => page.StartFlashEnabled = value;
    }

    internal static partial class Group77
    {
        internal static readonly global::System.Func<global::WelraNia.View.ContentPages.FirmwareUpdate, string> Item27 = page => page.FirmwareDisplayName;

        /// <summary>
        /// Download address, or the path of a local image.
        /// </summary>
        internal static readonly global::System.Func<global::WelraNia.Network.FirmwareInfo, string> Item11 = info => info.Url;

        internal static byte[] Item24(global::WelraNia.Bridge.DfuDevice.DfuDeviceIdentifier id) => id.SerialNumberRaw;

        internal static string Item26(global::WelraNia.Bridge.DfuDevice.DfuDeviceIdentifier id) => id.UsbPath;
    }

    internal static partial class Holder04
    {
        /// <summary>
        /// The image path names an existing file.
        /// </summary>
        internal static readonly global::System.Func<string, bool> Member02 = global::System.IO.File.Exists;
    }

    internal static partial class Holder12
    {
        // VID, PID and COM port of a serial-port device. A device of the DfuDevice family is reached
        // by its USB path, so these read -1, the mark DFUDeviceIdentifier uses for "not a serial device".
        internal static int Member10(global::WelraNia.Bridge.DfuDevice.DfuDeviceIdentifier id) => -1;

        internal static int Member11(global::WelraNia.Bridge.DfuDevice.DfuDeviceIdentifier id) => -1;

        internal static int Member12(global::WelraNia.Bridge.DfuDevice.DfuDeviceIdentifier id) => -1;
    }
}

/// <summary>
/// Proxy holder members of the FCU_A320 test page (devicetest).
/// </summary>
internal static partial class Flags
{
    // Page and WPF types are passed as object here, so that loading this shared holder class does not
    // load the WPF page types.
    internal static partial class Group66
    {
        internal static readonly Action<global::WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent> Item64 = encoder => encoder.Reset();
        // Builds the view of an FCU without live input.
        internal static readonly Action<object> Item66 = page => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).InitializeComponent();
    }

    internal static partial class Group69
    {
        internal static readonly Action<object, bool> Item16 = (e, handled) => ((global::System.Windows.RoutedEventArgs)e).Handled = handled;
        internal static readonly Action<global::WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent, bool> Item37 = (encoder, pushed) => encoder.SetCwArrowVisible(pushed);
        internal static readonly Action<global::WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent, bool> Item38 = (encoder, pulled) => encoder.SetCcwArrowVisible(pulled);
        internal static readonly Action<global::Fcu_OutputToFcu, bool> Item46 = (output, on) => output.WriteFlags(on);
        internal static readonly Action<global::Fcu_OutputToFcu, bool> Item47 = (output, on) => output.WriteMask(on);
        internal static readonly Action<object, bool> Item48 = (page, on) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).ToggleDisplays = on;
        internal static readonly Action<object, bool> Item49 = (page, on) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).ToggleIndicators = on;
        internal static readonly Action<object, bool> Item50 = (page, on) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).ToggleDisplayIndicators = on;
    }

    internal static partial class Group77
    {
        internal static readonly Func<global::WelraNia.Bridge.Device.DeviceIdentifier, string> Item19 = id => id.SerialNumberString;
        internal static readonly Func<global::DeviceInput, string> Item39 = input => input.Name;
    }

    internal static partial class Holder11
    {
        internal static readonly Action<object, object> Member61 = (page, image) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).DeviceImage = (global::System.Windows.Media.Imaging.BitmapImage)image;
    }

    internal static partial class Holder12
    {
        internal static readonly Func<global::DeviceInput, int> Member16 = input => input.Index;
    }

    internal static partial class Holder13
    {
        internal static readonly Func<global::WelraNia.Bridge.UdpCommunication, global::Fcu_OutputToFcu, global::System.Threading.Tasks.Task> Member21 = (link, output) => link.TestMode_Fcu_OutputToFcu(output);
    }

    internal static partial class Holder15
    {
        internal static readonly Func<DateTime> Member02 = () => DateTime.Now;
    }
}
