using System;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Bridge.Messages;

/// <summary>
/// Proxy holder: firmware-update (DFU) type of a device.
/// </summary>
internal static partial class Sequencer
{
    internal static readonly Func<DeviceUpdate.Device, DfuDeviceType> DfuTypeOfInfo = info => info.DfuType;

    internal static readonly Func<DeviceEntryList.DeviceEntry, DfuDeviceType> DfuTypeOfEntry = entry => entry.DfuType;

    internal static readonly Func<DeviceIdentifier, DfuDeviceType> DfuTypeOfIdentifier = identifier => identifier.DFUDevType;
}
