using System;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.Messages;

/// <summary>
/// Proxy holder: device type of a device-list record.
/// </summary>
internal static partial class Codes2
{
    internal static partial class Holder53
    {
        internal static readonly Func<DeviceUpdate.Device, DeviceType> DeviceTypeOfRecord = info => info.DevType;

        internal static readonly Func<DeviceEntryList.DeviceEntry, DeviceType> DeviceTypeOfEntry = entry => entry.Type;
    }
}

/// <summary>
/// Proxy holder member of the FCU_A320 test page (devicetest): the key of a key event.
/// </summary>
internal static partial class Codes2
{
    internal static partial class Holder58
    {
        internal static readonly Func<global::System.Windows.Input.KeyEventArgs, global::System.Windows.Input.Key> KeyOf = e => e.Key;
    }
}
