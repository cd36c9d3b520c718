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
/// Proxy holder: turns a push-pull encoder.
/// </summary>
internal static partial class Encoders
{
    internal static readonly Action<AirbusPushPullEncoderComponent, short> Turn = (encoder, steps) => encoder.OnEncoderTurn(steps);
}
