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
/// Proxy holder: the send of the EFIS_A320_L page and its reads of a test-mode input.
/// </summary>
internal static partial class DependencyBridge
{
    internal static partial class SlotTable
    {
        internal static readonly Func<EFIS_A320_L, Task> InitializeDevices = page => page.InitializeDevicesAsync();
        internal static readonly Func<DeviceInput, DeviceInput.FlagSection> FlagSlot = input => input.Flag;
        internal static readonly Func<DeviceInput, DeviceInput.Int16Section> Int16Section = input => input.Short;
        internal static readonly Func<DeviceInput, DeviceInput.Int32Value> Int32Value = input => input.Marker;
        internal static readonly Func<DeviceInput, DeviceInput.ByteCodeSection> ByteCodeSection = input => input.ByteCodes;
        internal static readonly Func<Uri, BitmapImage> NewBitmapImage = uri => new BitmapImage(uri);
    }
}
