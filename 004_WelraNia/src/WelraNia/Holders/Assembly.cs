
// Firmware Update page: the steps around the flash request.
internal static partial class Assembly
{
    internal static readonly global::System.Func<global::WelraNia.View.ContentPages.FirmwareUpdate, bool, global::System.Threading.Tasks.Task> Rim = (page, showProgress) => page.PrepareFlashAsync(showProgress);

    internal static readonly global::System.Func<global::WelraNia.View.ContentPages.FirmwareUpdate, bool, global::System.Threading.Tasks.Task> Hub = (page, showProgress) => page.FinishFlashAsync(showProgress);

    /// <summary>
    /// Turns the bridge's probe for devices in update mode on or off.
    /// </summary>
    internal static global::System.Threading.Tasks.Task Core(global::WelraNia.Bridge.UdpCommunication udp, bool probe) => udp.DfuDeviceProbe(probe);
}
