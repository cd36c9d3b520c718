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
/// Proxy holder: the switch status of a test-mode input.
/// </summary>
internal static partial class SwitchInput
{
    internal static readonly Func<DeviceInput.ByteCodeSection, DeviceInput.ByteCodeSection.ByteCode> Code = section => section.Code;
    internal static readonly Func<DeviceInput.ByteCodeSection, DeviceInput.ByteCodeSection.ByteCode> Status = section => section.Code;
}
