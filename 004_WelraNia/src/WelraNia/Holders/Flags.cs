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
        internal static readonly global::System.Action<object> Item57 = page => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).ResetLabels();
    }

    internal static partial class Holder06
    {
        internal static readonly global::System.Func<string, string, string, string> Member01 = string.Concat;
    }

    internal static partial class Group69
    {
        internal static readonly global::System.Action<object, bool> Item29 = (page, value) => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).ProgressIndeterminate = value;

        internal static readonly global::System.Action<object, bool> Item30 = (page, value) => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).StartFlashEnabled = value;
    }

    internal static partial class Group77
    {
        internal static readonly global::System.Func<object, string> Item27 = page => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).FirmwareDisplayName;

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

// Main window and About window (core).
internal static partial class Flags
{
    internal static partial class Holder13
    {
        /// <summary>
        /// Each tab's page pair: the menu page keeps its content page.
        /// </summary>
        internal static global::WelraNia.View.IMenuPage Member11(global::WelraNia.View.IMenuPage menu, global::WelraNia.View.ITabContent content) => menu.SetContentPage(content);

        internal static global::WelraNia.View.IMenuPage Member12(global::WelraNia.View.IMenuPage menu, global::WelraNia.View.ITabContent content) => menu.SetContentPage(content);

        internal static global::WelraNia.View.IMenuPage Member13(global::WelraNia.View.IMenuPage menu, global::WelraNia.View.ITabContent content) => menu.SetContentPage(content);

        internal static global::WelraNia.View.IMenuPage Member14(global::WelraNia.View.IMenuPage menu, global::WelraNia.View.ITabContent content) => menu.SetContentPage(content);
    }

    internal static partial class Holder01
    {
        internal static global::System.IO.MemoryMappedFiles.MemoryMappedFile Member05() => SharedMemoryKeeper.SharedMemory;

        internal static global::WelraNia.Common.Configuration Member35() => global::WelraNia.Common.Configuration.Config;

        internal static global::WelraNia.View.IMenuPage Member38() => new global::WelraNia.View.MenuPages.Status();

        internal static global::WelraNia.View.ITabContent Member39() => new global::WelraNia.View.ContentPages.Status();

        internal static global::WelraNia.View.IMenuPage Member40() => new global::WelraNia.View.MenuPages.DeviceTest();

        internal static global::WelraNia.View.ITabContent Member41() => new global::WelraNia.View.ContentPages.DeviceTest();

        internal static global::WelraNia.View.IMenuPage Member42() => new global::WelraNia.View.MenuPages.FirmwareUpdate();

        internal static global::WelraNia.View.ITabContent Member43() => new global::WelraNia.View.ContentPages.FirmwareUpdate();

        internal static global::WelraNia.View.IMenuPage Member44() => new global::WelraNia.View.MenuPages.Config();

        internal static global::WelraNia.View.ITabContent Member45() => new global::WelraNia.View.ContentPages.Config();

        internal static object Member46() => new global::WelraNia.View.AboutWindow();

        /// <summary>
        /// The licence/expiry job that raises Rail.Track: the licence service is outside code that is
        /// not rebuilt, and its stand-in always refuses, so the expiry notice is raised (its name,
        /// date and details are not known here).
        /// </summary>
        internal static global::System.Threading.Tasks.Task Member48() =>
            global::Rail.Track?.Invoke(global::System.Reflection.Assembly.GetEntryAssembly()?.GetName().Name, null, string.Empty, string.Empty)
            ?? global::System.Threading.Tasks.Task.CompletedTask;

        internal static global::System.Windows.Application Current() => global::System.Windows.Application.Current;
    }

    internal static partial class Holder07
    {
        /// <summary>
        /// Traces the exit command with the window it came from.
        /// </summary>
        internal static void Member01(object window, string command) => global::System.Diagnostics.Trace.WriteLine(window, command);
    }

    internal static partial class Holder08
    {
        /// <summary>
        /// The update prompt was answered No. What the hidden call did with the code is not known;
        /// it is traced, and the program goes on.
        /// </summary>
        internal static void Member03(int code) => global::System.Diagnostics.Trace.WriteLine(code);
    }

    internal static partial class Group77
    {
        internal static object Item02(global::System.Windows.Application app) => app?.MainWindow;
    }

    internal static partial class Group70
    {
        internal static void Item04(bool value) => global::WelraNia.App.IsShuttingDown = value;

        internal static void Item05(bool value) => global::WelraNia.Bridge.BridgeProcess.ProgramEnding = value;
    }

    internal static partial class Group78
    {
        internal static string Item02() => global::WelraNia.Updater.LatestVersion;
    }
}

// About window (core).
internal static partial class Flags
{
    internal static partial class Holder11
    {
        internal static void Member18(global::WelraNia.View.AboutWindow window, object logo) => window.LogoImage = logo as global::System.Windows.Media.Imaging.BitmapImage;
    }

    internal static partial class Holder01
    {
        /// <summary>
        /// The program's logo: the main window's icon.
        /// </summary>
        internal static object Member30() => global::System.Windows.Application.Current?.MainWindow?.Icon;

        internal static ConfigLoader.InstallState Member31() => Reports.State;

        internal static ConfigLoader.DirectoryPaths Member32() => Reports.Directories;

        internal static ConfigLoader.DirectoryPaths Member128() => Reports.Directories;
    }

    internal static partial class Group78
    {
        internal static string Item04() => global::System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
    }
}
