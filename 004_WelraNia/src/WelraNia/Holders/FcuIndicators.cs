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
/// Proxy holder: the indicator toggles of the FCU_A320 page.
/// </summary>
internal static partial class FcuIndicators
{
    internal static readonly Func<FCU_A320, int, bool, Task> ToggleIndicatorAsync = (page, index, forceOn) => page.ToggleIndicatorAsync(index, forceOn);
    internal static readonly Func<FCU_A320, int, bool, Task> ToggleDisplayIndicatorAsync = (page, index, forceOn) => page.ToggleDisplayIndicatorAsync(index, forceOn);
}
