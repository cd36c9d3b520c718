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
        internal static readonly Func<DeviceItem, DeviceIdentifier> Slot076 = item => item.Identifier;

        internal static readonly Func<FirmwareInfo, FirmwareVersionInfo> Slot091 = info => info.Version;

        internal static readonly Func<DeviceItem, FirmwareVersionInfo> Slot189 = item => item.FirmwareVersion;

        internal static readonly Func<DeviceItem, DeviceIdentifier> Slot190 = item => item.Identifier;

        internal static readonly Func<DeviceItem, FirmwareVersionInfo> Slot191 = item => item.FirmwareVersion;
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
        internal static global::System.Threading.Tasks.Task Slot096(global::WelraNia.Bridge.UdpCommunication udp) => udp.FirmwareUpdateStart();
    }
}
