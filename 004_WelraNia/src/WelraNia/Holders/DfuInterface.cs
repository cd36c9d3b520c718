using System;
using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Common;
using WelraNia.Network;
using WelraNia.View.ContentPages;

/// <summary>
/// Proxy holder: how an update device is reached. Every device of the DfuDevice family comes from
/// the bridge's USB probe (USB path and raw serial), i.e. the HID interface.
/// </summary>
internal static partial class DfuInterface
{
    internal static readonly Func<DfuDeviceIdentifier, WelraNia.Bridge.DFUDevice.DFUInterfaceType> TypeOf = identifier => WelraNia.Bridge.DFUDevice.DFUInterfaceType.HID;
}
