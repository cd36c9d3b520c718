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
/// Proxy holder: the laid-out width of the FCU_A320 page (0 before layout).
/// </summary>
internal static partial class PageLayout
{
    internal static partial class FcuA320
    {
        internal static readonly Func<FCU_A320, double> ActualWidth = page => page.ActualWidth;
    }
}
