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
/// Proxy holder: lets the components of a page hide their input marks once their time is over.
/// </summary>
internal static partial class InputMarks
{
    internal static readonly Action<AirbusPushPullEncoderComponent, DateTime> UpdateEncoder = (encoder, now) => encoder.UpdateArrowVisibility(now);
    internal static readonly Action<MultiPositionComponent, DateTime> UpdateSwitch = (component, now) => component.Update(now);
}
