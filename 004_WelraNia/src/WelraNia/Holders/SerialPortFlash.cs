using System;
using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Common;
using WelraNia.Network;
using WelraNia.View.ContentPages;

/// <summary>
/// Proxy holder: flashing through a serial port (serial, VID, PID, COM port, image). The bridge link
/// (UdpCommunication) has no message for it, and the built device family has no serial-port devices.
/// </summary>
internal static partial class SerialPortFlash
{
    internal static Task FlashFirmware(UdpCommunication udp, byte[] serialNumberRaw, int vid, int pid, int comPort, string firmwarePath)
        => throw new NotSupportedException("The bridge link has no serial-port firmware update.");
}
