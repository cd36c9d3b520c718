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
        internal static Task SendConfiguration(UdpCommunication comm, Configuration conf) => comm.ConfigurationUpdate(conf);
    }
    internal static partial class Group64
    {
        /// <summary>
        /// Serial numbers are equal.
        /// </summary>
        internal static readonly Func<string, string, bool> SerialsEqual = (a, b) => string.Equals(a, b);

        /// <summary>
        /// The new text differs from the current one.
        /// </summary>
        internal static readonly Func<string, string, bool> TextDiffers = (value, current) => !string.Equals(value, current);
    }

    internal static partial class Group69
    {
        /// <summary>
        /// Sets a device's new-firmware mark.
        /// </summary>
        internal static readonly Action<DeviceItem, bool> SetNewFirmwareAvailable = (item, value) => item.NewFirmwareAvailable = value;
    }

    internal static partial class Group77
    {
        /// <summary>
        /// The one form in which device serial numbers are kept and compared.
        /// </summary>
        internal static readonly Func<string, string> TrimSerial = serial => serial.Trim();

        internal static readonly Func<DeviceUpdate.Device, string> RecordSerialNumber = info => info.SerialNumber;

        internal static readonly Func<DeviceEntryList.DeviceEntry, string> EntrySerialNumber = entry => entry.Caption;

        internal static readonly Func<DeviceUpdate.Device, string> RecordFirmwareVersion = info => info.FirmwareVersion;

        internal static readonly Func<DeviceEntryList.DeviceEntry, string> EntryFirmwareVersion = entry => entry.Label;

        internal static readonly Func<FirmwareInfo, string> ReleaseDate = info => info.ReleaseDate;

        internal static readonly Func<FirmwareInfo, string> ReleaseNotes = info => info.Notes;
    }

    internal static partial class Holder12
    {
        /// <summary>
        /// Hash of a serial number or identifier (0 for null).
        /// </summary>
        internal static readonly Func<object, int> HashOf = value => value?.GetHashCode() ?? 0;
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
        internal static readonly global::System.Action<object> ResetLabels = page => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).ResetLabels();
    }

    internal static partial class Holder06
    {
        internal static readonly global::System.Func<string, string, string, string> Concat = string.Concat;
    }

    internal static partial class Group69
    {
        internal static readonly global::System.Action<object, bool> SetProgressIndeterminate = (page, value) => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).ProgressIndeterminate = value;

        internal static readonly global::System.Action<object, bool> SetStartFlashEnabled = (page, value) => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).StartFlashEnabled = value;
    }

    internal static partial class Group77
    {
        internal static readonly global::System.Func<object, string> FirmwareDisplayName = page => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).FirmwareDisplayName;

        /// <summary>
        /// Download address, or the path of a local image.
        /// </summary>
        internal static readonly global::System.Func<global::WelraNia.Network.FirmwareInfo, string> FirmwareUrl = info => info.Url;

        internal static byte[] SerialNumberRaw(global::WelraNia.Bridge.DfuDevice.DfuDeviceIdentifier id) => id.SerialNumberRaw;

        internal static string UsbPath(global::WelraNia.Bridge.DfuDevice.DfuDeviceIdentifier id) => id.UsbPath;
    }

    internal static partial class Holder04
    {
        /// <summary>
        /// The image path names an existing file.
        /// </summary>
        internal static readonly global::System.Func<string, bool> FileExists = global::System.IO.File.Exists;
    }

    internal static partial class Holder12
    {
        // VID, PID and COM port of a serial-port device. A device of the DfuDevice family is reached
        // by its USB path, so these read -1, the mark DFUDeviceIdentifier uses for "not a serial device".
        internal static int SerialPortVid(global::WelraNia.Bridge.DfuDevice.DfuDeviceIdentifier id) => -1;

        internal static int SerialPortPid(global::WelraNia.Bridge.DfuDevice.DfuDeviceIdentifier id) => -1;

        internal static int SerialPortNumber(global::WelraNia.Bridge.DfuDevice.DfuDeviceIdentifier id) => -1;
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
        internal static readonly Action<global::WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent> ResetEncoder = encoder => encoder.Reset();
        // Builds the view of an FCU without live input.
        internal static readonly Action<object> BuildView = page => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).InitializeComponent();
    }

    internal static partial class Group69
    {
        internal static readonly Action<object, bool> SetHandled = (e, handled) => ((global::System.Windows.RoutedEventArgs)e).Handled = handled;
        internal static readonly Action<global::WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent, bool> SetCwArrowVisible = (encoder, pushed) => encoder.SetCwArrowVisible(pushed);
        internal static readonly Action<global::WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent, bool> SetCcwArrowVisible = (encoder, pulled) => encoder.SetCcwArrowVisible(pulled);
        internal static readonly Action<global::Fcu_OutputToFcu, bool> WriteFcuFlags = (output, on) => output.WriteFlags(on);
        internal static readonly Action<global::Fcu_OutputToFcu, bool> WriteFcuMask = (output, on) => output.WriteMask(on);
        internal static readonly Action<object, bool> SetToggleDisplays = (page, on) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).ToggleDisplays = on;
        internal static readonly Action<object, bool> SetToggleIndicators = (page, on) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).ToggleIndicators = on;
        internal static readonly Action<object, bool> SetToggleDisplayIndicators = (page, on) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).ToggleDisplayIndicators = on;
    }

    internal static partial class Group77
    {
        internal static readonly Func<global::WelraNia.Bridge.Device.DeviceIdentifier, string> SerialNumberString = id => id.SerialNumberString;
        internal static readonly Func<global::DeviceInput, string> InputName = input => input.Name;
    }

    internal static partial class Holder11
    {
        internal static readonly Action<object, object> SetDeviceImage = (page, image) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).DeviceImage = (global::System.Windows.Media.Imaging.BitmapImage)image;
    }

    internal static partial class Holder12
    {
        internal static readonly Func<global::DeviceInput, int> InputIndex = input => input.Index;
    }

    internal static partial class Holder13
    {
        internal static readonly Func<global::WelraNia.Bridge.UdpCommunication, global::Fcu_OutputToFcu, global::System.Threading.Tasks.Task> SendFcuOutput = (link, output) => link.TestMode_Fcu_OutputToFcu(output);
    }

    internal static partial class Holder15
    {
        internal static readonly Func<DateTime> Now = () => DateTime.Now;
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
        internal static global::WelraNia.View.IMenuPage PairStatusPages(global::WelraNia.View.IMenuPage menu, global::WelraNia.View.ITabContent content) => menu.SetContentPage(content);

        internal static global::WelraNia.View.IMenuPage PairDeviceTestPages(global::WelraNia.View.IMenuPage menu, global::WelraNia.View.ITabContent content) => menu.SetContentPage(content);

        internal static global::WelraNia.View.IMenuPage PairFirmwareUpdatePages(global::WelraNia.View.IMenuPage menu, global::WelraNia.View.ITabContent content) => menu.SetContentPage(content);

        internal static global::WelraNia.View.IMenuPage PairConfigPages(global::WelraNia.View.IMenuPage menu, global::WelraNia.View.ITabContent content) => menu.SetContentPage(content);
    }

    internal static partial class Holder01
    {
        internal static global::System.IO.MemoryMappedFiles.MemoryMappedFile SharedMemory() => SharedMemoryKeeper.SharedMemory;

        internal static global::WelraNia.Common.Configuration Configuration() => global::WelraNia.Common.Configuration.Config;

        internal static global::WelraNia.View.IMenuPage NewStatusMenu() => new global::WelraNia.View.MenuPages.Status();

        internal static global::WelraNia.View.ITabContent NewStatusContent() => new global::WelraNia.View.ContentPages.Status();

        internal static global::WelraNia.View.IMenuPage NewDeviceTestMenu() => new global::WelraNia.View.MenuPages.DeviceTest();

        internal static global::WelraNia.View.ITabContent NewDeviceTestContent() => new global::WelraNia.View.ContentPages.DeviceTest();

        internal static global::WelraNia.View.IMenuPage NewFirmwareUpdateMenu() => new global::WelraNia.View.MenuPages.FirmwareUpdate();

        internal static global::WelraNia.View.ITabContent NewFirmwareUpdateContent() => new global::WelraNia.View.ContentPages.FirmwareUpdate();

        internal static global::WelraNia.View.IMenuPage NewConfigMenu() => new global::WelraNia.View.MenuPages.Config();

        internal static global::WelraNia.View.ITabContent NewConfigContent() => new global::WelraNia.View.ContentPages.Config();

        internal static object NewAboutWindow() => new global::WelraNia.View.AboutWindow();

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
        internal static void TraceExitCommand(object window, string command) => global::System.Diagnostics.Trace.WriteLine(window, command);
    }

    internal static partial class Holder08
    {
        /// <summary>
        /// The update prompt was answered No. What the hidden call did with the code is not known;
        /// it is traced, and the program goes on.
        /// </summary>
        internal static void TraceDeclinedUpdate(int code) => global::System.Diagnostics.Trace.WriteLine(code);
    }

    internal static partial class Group77
    {
        internal static object MainWindow(global::System.Windows.Application app) => app?.MainWindow;
    }

    internal static partial class Group70
    {
        internal static void SetShuttingDown(bool value) => global::WelraNia.App.IsShuttingDown = value;

        internal static void SetProgramEnding(bool value) => global::WelraNia.Bridge.BridgeProcess.ProgramEnding = value;
    }

    internal static partial class Group78
    {
        internal static string LatestVersion() => global::WelraNia.Updater.LatestVersion;
    }
}

// About window (core).
internal static partial class Flags
{
    internal static partial class Holder11
    {
        internal static void SetLogoImage(global::WelraNia.View.AboutWindow window, object logo) => window.LogoImage = logo as global::System.Windows.Media.Imaging.BitmapImage;
    }

    internal static partial class Holder01
    {
        /// <summary>
        /// The program's logo: the main window's icon.
        /// </summary>
        internal static object Logo() => global::System.Windows.Application.Current?.MainWindow?.Icon;

        internal static ConfigLoader.InstallState InstallState() => Reports.State;

        internal static ConfigLoader.DirectoryPaths InstallDirectoryPaths() => Reports.Directories;

        internal static ConfigLoader.DirectoryPaths LocalStateDirectoryPaths() => Reports.Directories;
    }

    internal static partial class Group78
    {
        internal static string ProgramVersion() => global::System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
    }
}
