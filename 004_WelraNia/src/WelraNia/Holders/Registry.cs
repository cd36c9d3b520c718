using System;
using WelraNia.Bridge;
using WelraNia.Bridge.Device;
using WelraNia.Network;

/// <summary>
/// Proxy holder: member reads.
/// </summary>
internal static partial class Registry
{
    internal static partial class SlotTable
    {
        internal static readonly Func<DeviceItem, DeviceIdentifier> OtherIdentifier = item => item.Identifier;

        internal static readonly Func<FirmwareInfo, FirmwareVersionInfo> FirmwareInfoVersion = info => info.Version;

        internal static readonly Func<DeviceItem, FirmwareVersionInfo> FirmwareVersion = item => item.FirmwareVersion;

        internal static readonly Func<DeviceItem, DeviceIdentifier> Identifier = item => item.Identifier;

        internal static readonly Func<DeviceItem, FirmwareVersionInfo> CurrentFirmwareVersion = item => item.FirmwareVersion;
    }
}

// Firmware Update page.
internal static partial class Registry
{
    internal static partial class SlotTable
    {
        /// <summary>
        /// The bridge has the image: start flashing.
        /// </summary>
        internal static global::System.Threading.Tasks.Task StartFirmwareUpdate(global::WelraNia.Bridge.UdpCommunication udp) => udp.FirmwareUpdateStart();
    }
}

/// <summary>
/// Proxy holder members of the FCU_A320 test page (devicetest).
/// </summary>
internal static partial class Registry
{
    internal static partial class SlotTable
    {
        // Page and WPF types are passed as object here, so that loading this shared holder class does not
        // load the WPF page types.
        internal static readonly Func<object, object> Tag = element => ((global::System.Windows.FrameworkElement)element).Tag;
        internal static readonly Func<Uri, object> NewBitmapImage = uri => new global::System.Windows.Media.Imaging.BitmapImage(uri);
        internal static readonly Func<global::DeviceInput, global::DeviceInput.Int16Section> ShortSection = input => input.Short;
        internal static readonly Func<global::DeviceInput, global::DeviceInput.ByteCodeSection> ByteCodeSection = input => input.ByteCodes;
        internal static readonly Func<global::DeviceInput, global::DeviceInput.FlagSection> FlagSection = input => input.Flag;
        // Sends the page's panel output.
        internal static readonly Func<object, global::System.Threading.Tasks.Task> SendPanelOutputAsync = page => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).InitialiseDevicesAsync();
        internal static readonly Func<object, global::WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent> SpeedEncoder = page => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).SPEED_PushPullEncoder;
        internal static readonly Func<object, global::WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent> HeadingEncoder = page => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).HEADING_PushPull_Encoder;
        internal static readonly Func<object, global::WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent> AltitudeEncoder = page => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).ALTITUDE_PushPull_Encoder;
        internal static readonly Func<object, global::WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent> VerticalSpeedEncoder = page => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).VERTICALSPEED_PushPull_Encoder;
        internal static readonly Func<object, global::WelraNia.View.ContentPages.DeviceTestPages.Components.MultiPositionComponent> AltitudeIncrementRotary = page => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).A100_1000_Rotary;
        internal static readonly Func<global::WelraNia.Bridge.Device.DeviceIdentifier, object> NewFcuA320Page = id => new global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320(id);
        internal static readonly Func<object, global::System.Threading.Tasks.Task> InitialiseDevicesAsync = page => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).InitialiseDevicesAsync();
    }
}

// Main window (core).
internal static partial class Registry
{
    internal static partial class SlotTable
    {
        internal static global::System.Threading.Tasks.Task InitUdp(global::WelraNia.Bridge.UdpCommunication udp) => udp.Init();

        internal static object OriginalSource(global::System.Windows.RoutedEventArgs args) => args.OriginalSource;

        internal static object ContentPageOf(global::WelraNia.View.IMenuPage menu) => menu.GetContentPage();
    }
}
