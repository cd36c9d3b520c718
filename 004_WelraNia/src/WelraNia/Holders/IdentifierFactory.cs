using System;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;

/// <summary>
/// Proxy holder: each member stands for the call written in it.
/// </summary>
internal static partial class IdentifierFactory
{
    internal static partial class Device
    {
        internal static readonly Func<DeviceType, uint, DfuDeviceType, string, object> Create =
            (type, subType, dfuType, serial) => new DeviceIdentifier(type, subType, dfuType, serial);
    }
}
