using System;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Bridge.Messages;

/// <summary>
/// Proxy holder: firmware-update (DFU) type of a device.
/// </summary>
internal static partial class Sequencer
{
    internal static readonly Func<DeviceUpdate.Device, DfuDeviceType> Pulse = info => info.DfuType;

    internal static readonly Func<DeviceEntryList.DeviceEntry, DfuDeviceType> Tempo = entry => entry.DfuType;

    internal static readonly Func<DeviceIdentifier, DfuDeviceType> Hold = identifier => identifier.DFUDevType;
}
