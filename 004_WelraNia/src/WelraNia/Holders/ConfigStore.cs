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
/// Proxy holder: output and loop state of the EFIS_A320_L page.
/// </summary>
internal static partial class ConfigStore
{
    internal static partial class Group09
    {
        internal static readonly Func<string, EfisA320_OutputToEfis> NewEfisOutput = serialNumber => new EfisA320_OutputToEfis(serialNumber);
    }

    internal static partial class Group10
    {
        internal static bool IsRunning() => !App.IsShuttingDown;
    }
}
