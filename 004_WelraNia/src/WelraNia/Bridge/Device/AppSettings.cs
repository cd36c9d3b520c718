namespace WelraNia.Bridge.Device
{
    /// <summary>
    /// The auto-start option that DeviceList reads. This program's settings (Configuration) have
    /// no such option, so nothing turns it on.
    /// </summary>
    internal static class AppSettings
    {
        internal static bool AutoStart { get; set; }
    }
}
