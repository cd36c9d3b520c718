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
/// Proxy holder: the token members of the Airbus panel test pages (FCU_A320, EFIS_A320_L). Hides System.IO.Directory in the global namespace: qualify that one.
/// </summary>
internal static partial class Directory
{
    internal static partial class PanelToken
    {
        // Brightness read back from the panel output (integral, indicator, display).
        internal static readonly Func<EfisA320_OutputToEfis, byte> PanelSeven = o => o.PrimaryCode;
        internal static readonly Func<EfisA320_OutputToEfis, byte> PanelEight = o => o.SecondaryCode;
        internal static readonly Func<EfisA320_OutputToEfis, byte> PanelNine = o => o.TertiaryCode;
        internal static readonly Func<Fcu_OutputToFcu, byte> PanelThirteen = o => o.Mode;
        internal static readonly Func<Fcu_OutputToFcu, byte> PanelFourteen = o => o.Channel;
        internal static readonly Func<Fcu_OutputToFcu, byte> PanelFifteen = o => o.Level;
    }

    internal static partial class ButtonToken
    {
        // Brightness written into the panel output (integral, indicator, display).
        internal static readonly Action<EfisA320_OutputToEfis, byte> ButtonEight = (o, v) => o.PrimaryCode = v;
        internal static readonly Action<EfisA320_OutputToEfis, byte> ButtonNine = (o, v) => o.SecondaryCode = v;
        internal static readonly Action<EfisA320_OutputToEfis, byte> ButtonTen = (o, v) => o.TertiaryCode = v;
        internal static readonly Action<Fcu_OutputToFcu, byte> ButtonSixteen = (o, v) => o.Mode = v;
        internal static readonly Action<Fcu_OutputToFcu, byte> ButtonSeventeen = (o, v) => o.Channel = v;
        internal static readonly Action<Fcu_OutputToFcu, byte> ButtonEighteen = (o, v) => o.Level = v;
        // The all-displays byte (0 off, 1 on, 2 on with all segments).
        internal static readonly Action<Fcu_OutputToFcu, byte> ButtonTwentySeven = (o, v) => o.WritePayload(v);
        internal static readonly Action<EfisA320_OutputToEfis, byte> DisplaysSwitch = (o, v) => o.FillByteTable(v);
    }

    internal static partial class LayerToken
    {
        internal static readonly Action<FCU_A320, bool, bool> LayerThree = (page, on, blink) => page.SetDisplays(on, blink);
    }

    internal static partial class FillToken
    {
        internal static readonly Func<int, bool, AirbusPushPullEncoderComponent> FillSecondary = (stepSize, reverse) => new AirbusPushPullEncoderComponent(stepSize, reverse);
    }

    internal static partial class MenuToken
    {
        internal static readonly Func<int, int, MultiPositionComponent> MenuPrimary = (positions, initial) => new MultiPositionComponent(positions, initial);
    }

    internal static partial class GradientToken
    {
        // Sets the test-mode input callback of the link (pages append their handler to it).
        internal static readonly Action<Func<DeviceInput, Task>> GradientDefault = handler => UdpCommunication.OnTestDeviceInput = handler;
    }

    internal static partial class StrokeToken
    {
        // Reads the test-mode input callback of the link.
        internal static readonly Func<Func<DeviceInput, Task>> StrokeDefault = () => UdpCommunication.OnTestDeviceInput;
    }

    internal static partial class TextToken
    {
        // Starts a page's background loop.
        internal static readonly Action<Func<Task>> TextPrimary = loop => Task.Run(loop);
    }

    internal static partial class OpacityToken
    {
        internal static readonly Func<FrameworkElement, Size> OpacityDefault = element => element.DesiredSize;
    }

    internal static partial class TooltipToken
    {
        // The second argument is the obsolete dontEscape flag; the path may be relative.
        internal static readonly Func<string, bool, Uri> TooltipDefault = (path, dontEscape) => new Uri(path, UriKind.RelativeOrAbsolute);
    }
}
