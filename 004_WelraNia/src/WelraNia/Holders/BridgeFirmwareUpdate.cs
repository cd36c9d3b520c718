using System;
using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Common;
using WelraNia.Network;
using WelraNia.View.ContentPages;

/// <summary>
/// Proxy holder: asks the bridge to open a device in update mode and the image (FirmwareUpdate_Init).
/// </summary>
internal static partial class BridgeFirmwareUpdate
{
    internal static Task Init(UdpCommunication udp, byte[] serialNumberRaw, string usbPath, string firmwarePath) => udp.FirmwareUpdateInit(serialNumberRaw, usbPath, firmwarePath);
}
