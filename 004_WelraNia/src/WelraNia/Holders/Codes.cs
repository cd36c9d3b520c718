using System;
using System.ComponentModel;
using WelraNia.Bridge;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.Messages;

/// <summary>
/// Proxy holder: each member stands for the call written in it.
/// </summary>
internal static partial class Codes
{
    internal static partial class Group09
    {
        internal static readonly Func<string, object> NewFirmwareVersion = version => new FirmwareVersionInfo(version);

        internal static readonly Func<string, object> NewPropertyChangedArgs = propertyName => new PropertyChangedEventArgs(propertyName);
    }

    internal static partial class Group11
    {
        /// <summary>
        /// The changelog heading: its text followed by the offered version.
        /// </summary>
        internal static readonly Func<string, object, string> Concat = (text, version) => string.Concat(text, version);
    }

    internal static partial class Group43
    {
        /// <summary>
        /// Skipped device: the 32-byte record of the bridge's device list carries no skip flag.
        /// </summary>
        internal static readonly Func<DeviceUpdate.Device, bool> IsRecordSkipped = info => false;

        internal static readonly Func<DeviceEntryList.DeviceEntry, bool> IsEntrySkipped = entry => !entry.IsEnabled;
    }

    internal static partial class Group45
    {
        /// <summary>
        /// The offered firmware is newer than the installed one.
        /// </summary>
        internal static readonly Func<FirmwareVersionInfo, FirmwareVersionInfo, bool> IsNewerOffered =
            (installed, offered) => offered != null && installed.IsNewVersion(offered);

        internal static readonly Func<DeviceIdentifier, DeviceIdentifier, bool> IdentifiersEqual = (a, b) => Equals(a, b);

        internal static readonly Func<DeviceIdentifier, DeviceUpdate.Device, bool> MatchesRecord = (id, info) => id.MatchesRawInfo(info);

        internal static readonly Func<DeviceIdentifier, DeviceEntryList.DeviceEntry, bool> MatchesEntry = (id, entry) => id.MatchesDescriptor(entry);
    }
}

// Firmware Update page.
internal static partial class Codes
{
    internal static partial class Group43
    {
        /// <summary>
        /// The firmware comes from the list (download) rather than from a local file.
        /// </summary>
        internal static readonly global::System.Func<global::WelraNia.Network.FirmwareInfo, bool> IsDownload = info => !info.IsLocal;
    }
}

// Firmware Update page: progress bar value.
internal static partial class Codes
{
    internal static partial class Group07
    {
        internal static readonly global::System.Action<object, double> SetProgressPercent = (page, percent) => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).ProgressPercent = percent;
    }
}

/// <summary>
/// Proxy holder members of the FCU_A320 test page (devicetest).
/// </summary>
internal static partial class Codes
{
    // Page and WPF types are passed as object here, so that loading this shared holder class does not
    // load the WPF page types.
    internal static partial class Group07
    {
        internal static readonly Action<object, double> SetDeviceImageWidth = (page, width) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).DeviceImageWidth = width;
        internal static readonly Action<object, double> SetIntegralBrightness = (page, value) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).IntegralBrightness = value;
        internal static readonly Action<object, double> SetIndicatorBrightness = (page, value) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).IndicatorBrightness = value;
        internal static readonly Action<object, double> SetDisplayBrightness = (page, value) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).DisplayBrightness = value;
    }

    internal static partial class Group09
    {
        internal static readonly Func<string, global::Fcu_OutputToFcu> NewFcuOutput = serialNumber => new global::Fcu_OutputToFcu(serialNumber);
    }

    internal static partial class Group10
    {
        internal static bool Halted() => global::WelraNia.App.IsShuttingDown;
    }

    internal static partial class Group43
    {
        internal static readonly Func<object, bool> DisplaysToggled = page => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).ToggleDisplays;
    }
}

// Main window (core).
internal static partial class Codes
{
    internal static partial class Group10
    {
        /// <summary>
        /// Busy: a firmware update is running, so the window may not close or hide.
        /// </summary>
        internal static bool IsFirmwareUpdating() => global::WelraNia.Bridge.UdpCommunication.FirmwareUpdating;

        internal static bool IsBridgeRestarted() => global::WelraNia.Bridge.BridgeProcess.IsBridgeRestarted;
    }

    internal static partial class Group43
    {
        internal static bool StartMinimized(global::WelraNia.Common.Configuration config) => config.General_StartMinimized;

        internal static bool HasNoMenu(global::WelraNia.View.IMenuPage menu) => menu.NoMenu();
    }
}

// About window (core): which simulators the report has a section for.
internal static partial class Codes
{
    internal static partial class Group43
    {
        internal static bool Msfs2020Installed(ConfigLoader.InstallState s) => s.Msfs2020Installed;
        internal static bool Msfs2024Installed(ConfigLoader.InstallState s) => s.Msfs2024Installed;
        internal static bool FsxInstalled(ConfigLoader.InstallState s) => s.FsxInstalled;
        internal static bool FsxSteamInstalled(ConfigLoader.InstallState s) => s.FsxSteamInstalled;
        internal static bool P3Dv1Installed(ConfigLoader.InstallState s) => s.P3Dv1Installed;
        internal static bool P3Dv2Installed(ConfigLoader.InstallState s) => s.P3Dv2Installed;
        internal static bool P3Dv3Installed(ConfigLoader.InstallState s) => s.P3Dv3Installed;
        internal static bool P3Dv4Installed(ConfigLoader.InstallState s) => s.P3Dv4Installed;
        internal static bool P3Dv5Installed(ConfigLoader.InstallState s) => s.P3Dv5Installed;
        internal static bool XPlane11Installed(ConfigLoader.InstallState s) => s.XPlane11Installed;
        internal static bool XPlane12Installed(ConfigLoader.InstallState s) => s.XPlane12Installed;
    }
}
