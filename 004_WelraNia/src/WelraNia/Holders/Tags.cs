using System;
using WelraNia.Bridge.Device;

/// <summary>
/// Proxy holder: each member stands for the call written in it.
/// </summary>
internal static partial class Tags
{
    internal static partial class Holder22
    {
        internal static readonly Action<DeviceItem, string> Member50 = (item, propertyName) => item.OnPropertyChanged(propertyName);

        internal static readonly Action<DeviceItem, string> Member51 = (item, changelog) => item.FirmwareChangelog = changelog;
    }
}

// Firmware Update page.
internal static partial class Tags
{
    internal static partial class Holder22
    {
        internal static readonly global::System.Action<global::WelraNia.View.ContentPages.FirmwareUpdate, string> Member19 = (page, propertyName) => page.OnPropertyChanged(propertyName);
    }
}

// Firmware Update page: step text.
internal static partial class Tags
{
    internal static partial class Holder22
    {
        internal static readonly global::System.Action<global::WelraNia.View.ContentPages.FirmwareUpdate, string> Member18 = (page, text) => page.StepText = text;
    }
}
