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
/// Proxy holder: the sub-type of a device.
/// </summary>
internal static partial class IdentifierSubType
{
    internal static readonly Func<DeviceIdentifier, uint> Of = id => id.DevSubType;
}
