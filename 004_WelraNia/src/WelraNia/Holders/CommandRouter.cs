using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WelraNia;
using WelraNia.Bridge;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.Messages.TestMode;
using WelraNia.Common;
using WelraNia.View.ContentPages.DeviceTestPages;
using WelraNia.View.ContentPages.DeviceTestPages.Components;

/// <summary>
/// Proxy holder: calls of the EFIS_A320_L page into its components, inputs and output.
/// </summary>
internal static partial class CommandRouter
{
    internal static partial class Group77
    {
        internal static readonly Func<DeviceIdentifier, string> SerialNumberString = id => id.SerialNumberString;
        internal static readonly Func<DeviceInput, string> InputName = input => input.Name;
        // Serial as stored (the Cdu2_OutputToCdu caption), trimmed like DeviceIdentifier's.
        internal static readonly Func<string, string> TrimSerial = serial => serial.Trim();
    }

    internal static partial class Group66
    {
        internal static readonly Action<AirbusPushPullEncoderComponent> ResetEncoder = encoder => encoder.Reset();
    }

    internal static partial class Group64
    {
        internal static readonly Func<string, string, bool> SerialsEqual = string.Equals;
    }

    internal static partial class Group69
    {
        internal static readonly Action<EfisA320_OutputToEfis, bool> FillFlagTable = (output, on) => output.FillFlagTable(on);
        internal static readonly Action<EfisA320_OutputToEfis, bool> FillExtraFlagTable = (output, on) => output.FillExtraFlagTable(on);
        internal static readonly Action<AirbusPushPullEncoderComponent, bool> SetCwArrowVisible = (encoder, pushed) => encoder.SetCwArrowVisible(pushed);
        internal static readonly Action<AirbusPushPullEncoderComponent, bool> SetCcwArrowVisible = (encoder, pulled) => encoder.SetCcwArrowVisible(pulled);
    }

    internal static partial class Holder11
    {
        internal static readonly Action<EFIS_A320_L, BitmapImage> SetDeviceImage = (page, image) => page.DeviceImage = image;
    }

    internal static partial class Holder12
    {
        internal static readonly Func<DeviceInput, int> InputIndex = input => input.Index;
        internal static readonly Func<DeviceInput.Int32Value, int> ValueOf = marker => marker.Value;
    }

    internal static partial class Holder13
    {
        internal static readonly Func<UdpCommunication, EfisA320_OutputToEfis, Task> SendEfisOutput = (link, output) => link.TestMode_EfisA320_OutputToEfis(output);
    }

    internal static partial class Holder15
    {
        internal static readonly Func<DateTime> Now = () => DateTime.Now;
    }
}
