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
/// Proxy holder: the calls of the Airbus panel test pages (FCU_A320, EFIS_A320_L).
/// </summary>
internal static partial class PanelPageCalls
{
    internal static partial class ReadBrightness
    {
        // Brightness read back from the panel output (integral, indicator, display).
        internal static readonly Func<EfisA320_OutputToEfis, byte> EfisIntegral = o => o.PrimaryCode;
        internal static readonly Func<EfisA320_OutputToEfis, byte> EfisIndicator = o => o.SecondaryCode;
        internal static readonly Func<EfisA320_OutputToEfis, byte> EfisDisplay = o => o.TertiaryCode;
        internal static readonly Func<Fcu_OutputToFcu, byte> FcuIntegral = o => o.Mode;
        internal static readonly Func<Fcu_OutputToFcu, byte> FcuIndicator = o => o.Channel;
        internal static readonly Func<Fcu_OutputToFcu, byte> FcuDisplay = o => o.Level;
    }

    internal static partial class WriteOutput
    {
        // Brightness written into the panel output (integral, indicator, display).
        internal static readonly Action<EfisA320_OutputToEfis, byte> EfisIntegral = (o, v) => o.PrimaryCode = v;
        internal static readonly Action<EfisA320_OutputToEfis, byte> EfisIndicator = (o, v) => o.SecondaryCode = v;
        internal static readonly Action<EfisA320_OutputToEfis, byte> EfisDisplay = (o, v) => o.TertiaryCode = v;
        internal static readonly Action<Fcu_OutputToFcu, byte> FcuIntegral = (o, v) => o.Mode = v;
        internal static readonly Action<Fcu_OutputToFcu, byte> FcuIndicator = (o, v) => o.Channel = v;
        internal static readonly Action<Fcu_OutputToFcu, byte> FcuDisplay = (o, v) => o.Level = v;
        // The all-displays byte (0 off, 1 on, 2 on with all segments).
        internal static readonly Action<Fcu_OutputToFcu, byte> FcuDisplaysSwitch = (o, v) => o.WritePayload(v);
        internal static readonly Action<EfisA320_OutputToEfis, byte> DisplaysSwitch = (o, v) => o.FillByteTable(v);
    }

    internal static partial class LayerToken
    {
        internal static readonly Action<FCU_A320, bool, bool> SetDisplays = (page, on, blink) => page.SetDisplays(on, blink);
    }

    internal static partial class FillToken
    {
        internal static readonly Func<int, bool, AirbusPushPullEncoderComponent> NewPushPullEncoder = (stepSize, reverse) => new AirbusPushPullEncoderComponent(stepSize, reverse);
    }

    internal static partial class MenuToken
    {
        internal static readonly Func<int, int, MultiPositionComponent> NewMultiPositionSwitch = (positions, initial) => new MultiPositionComponent(positions, initial);
    }

    internal static partial class GradientToken
    {
        // Sets the test-mode input callback of the link (pages append their handler to it).
        internal static readonly Action<Func<DeviceInput, Task>> SetTestInputHandler = handler => UdpCommunication.OnTestDeviceInput = handler;
    }

    internal static partial class StrokeToken
    {
        // Reads the test-mode input callback of the link.
        internal static readonly Func<Func<DeviceInput, Task>> GetTestInputHandler = () => UdpCommunication.OnTestDeviceInput;
    }

    internal static partial class TextToken
    {
        // Starts a page's background loop.
        internal static readonly Action<Func<Task>> RunLoop = loop => Task.Run(loop);
    }

    internal static partial class OpacityToken
    {
        internal static readonly Func<FrameworkElement, Size> DesiredSize = element => element.DesiredSize;
    }

    internal static partial class TooltipToken
    {
        // The second argument is the obsolete dontEscape flag; the path may be relative.
        internal static readonly Func<string, bool, Uri> NewUri = (path, dontEscape) => new Uri(path, UriKind.RelativeOrAbsolute);
    }
}
