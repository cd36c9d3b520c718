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
/// Proxy holder: the display scale. Hides System.Windows.Threading.Dispatcher in the global namespace: qualify that one.
/// </summary>
internal static partial class Dispatcher
{
    internal static partial class DisplayScale
    {
        internal static double DpiScaleX() => VisualTreeHelper.GetDpi(Application.Current.MainWindow).DpiScaleX;
    }
}
