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
/// Proxy holder: the state dictionaries of the FCU_A320 page. Hides System.Windows.Media.Matrix in the global namespace.
/// </summary>
internal static partial class Matrix
{
    internal static readonly Func<FCU_A320, DictionaryEx<int, bool>> Lambda = page => page.IndicatorState;
    internal static readonly Func<FCU_A320, DictionaryEx<int, bool>> Mu = page => page.DisplayIndicatorState;
    internal static readonly Func<FCU_A320, DictionaryEx<int, bool>> Nu = page => page.DisplayState;
    internal static readonly Func<FCU_A320, DictionaryEx<int, bool>> Xi = page => page.ButtonPressed;
}
