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
/// Proxy holder: the display toggle of the FCU_A320 page.
/// </summary>
internal static partial class FcuDisplays
{
    internal static readonly Func<FCU_A320, int, bool, bool, Task> ToggleDisplayAsync = (page, index, forceOn, blink) => page.ToggleDisplayAsync(index, forceOn, blink);
}
