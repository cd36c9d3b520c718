using System;
using WelraNia.Bridge.Device;

/// <summary>
/// Proxy holder: each member stands for the call written in it.
/// </summary>
internal static partial class Tags
{
    internal static partial class Holder22
    {
        internal static readonly Action<DeviceItem, string> RaiseDeviceItemPropertyChanged = (item, propertyName) => item.OnPropertyChanged(propertyName);

        internal static readonly Action<DeviceItem, string> SetFirmwareChangelog = (item, changelog) => item.FirmwareChangelog = changelog;
    }
}

// Firmware Update page.
internal static partial class Tags
{
    internal static partial class Holder22
    {
        internal static readonly global::System.Action<object, string> RaiseFirmwareUpdatePropertyChanged = (page, propertyName) => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).OnPropertyChanged(propertyName);
    }
}

// Firmware Update page: step text.
internal static partial class Tags
{
    internal static partial class Holder22
    {
        internal static readonly global::System.Action<object, string> SetStepText = (page, text) => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).StepText = text;
    }
}

/// <summary>
/// Proxy holder members of the FCU_A320 test page (devicetest).
/// </summary>
internal static partial class Tags
{
    internal static partial class Holder22
    {
        internal static readonly Action<object, string> RaiseFcuA320PropertyChanged = (page, propertyName) => ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).OnPropertyChanged(propertyName);
    }

    internal static partial class Display
    {
        // The display scale of the main window.
        internal static readonly Func<double> DpiScaleX = () => global::System.Windows.Media.VisualTreeHelper.GetDpi(global::System.Windows.Application.Current.MainWindow).DpiScaleX;
    }
}
