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
/// Proxy holder: the display bytes of the panel output.
/// </summary>
internal static partial class OutputBytes
{
    // The display bytes of the panel output.
    internal static readonly Func<Fcu_OutputToFcu, byte[]> FcuPayload = output => output.Payload;
    internal static readonly Func<EfisA320_OutputToEfis, byte[]> EfisByteTable = output => output.ByteTable;
}
