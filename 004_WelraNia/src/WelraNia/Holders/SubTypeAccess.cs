using System;
using WelraNia.Bridge.Messages;

/// <summary>
/// Proxy holder: sub-type of a device-list record.
/// </summary>
internal static partial class SubTypeAccess
{
    internal static readonly Func<DeviceUpdate.Device, uint> OfInfo = info => info.DevSubType;

    internal static readonly Func<DeviceEntryList.DeviceEntry, uint> OfEntry = entry => entry.Code;
}
