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
/// Proxy holder: the indicator arrays of the panel output.
/// </summary>
internal static partial class IndicatorFlags
{
    internal static readonly Func<Fcu_OutputToFcu, bool[]> FcuFlags = output => output.Flags;
    internal static readonly Func<EfisA320_OutputToEfis, bool[]> EfisFlagTable = output => output.FlagTable;
    internal static readonly Func<Fcu_OutputToFcu, bool[]> FcuMask = output => output.Mask;
    internal static readonly Func<EfisA320_OutputToEfis, bool[]> EfisExtraFlagTable = output => output.ExtraFlagTable;
}
