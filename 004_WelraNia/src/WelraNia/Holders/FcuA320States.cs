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
/// Proxy holder: the state dictionaries of the FCU_A320 page.
/// </summary>
internal static partial class FcuA320States
{
    internal static readonly Func<FCU_A320, DictionaryEx<int, bool>> IndicatorState = page => page.IndicatorState;
    internal static readonly Func<FCU_A320, DictionaryEx<int, bool>> DisplayIndicatorState = page => page.DisplayIndicatorState;
    internal static readonly Func<FCU_A320, DictionaryEx<int, bool>> DisplayState = page => page.DisplayState;
    internal static readonly Func<FCU_A320, DictionaryEx<int, bool>> ButtonPressed = page => page.ButtonPressed;
}
