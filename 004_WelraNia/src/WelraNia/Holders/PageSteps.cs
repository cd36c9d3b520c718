
// Firmware Update page: the steps around the flash request.
internal static partial class PageSteps
{
    internal static readonly global::System.Func<object, bool, global::System.Threading.Tasks.Task> PrepareFlash = (page, showProgress) => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).PrepareFlashAsync(showProgress);

    internal static readonly global::System.Func<object, bool, global::System.Threading.Tasks.Task> FinishFlash = (page, showProgress) => ((global::WelraNia.View.ContentPages.FirmwareUpdate)page).FinishFlashAsync(showProgress);

    /// <summary>
    /// Turns the bridge's probe for devices in update mode on or off.
    /// </summary>
    internal static global::System.Threading.Tasks.Task SetUpdateDeviceProbe(global::WelraNia.Bridge.UdpCommunication udp, bool probe) => udp.DfuDeviceProbe(probe);
}

/// <summary>
/// Proxy holder member of the FCU_A320 test page (devicetest): shows the page for a panel with live
/// input; builds the view and resets the page to its start state, as the EFIS_A320_L/R constructors do.
/// </summary>
internal static partial class PageSteps
{
    internal static readonly global::System.Action<object, bool> InitializeAndReset = (page, inConstructor) =>
    {
        ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).InitializeComponent();
        _ = ((global::WelraNia.View.ContentPages.DeviceTestPages.FCU_A320)page).ResetState(inConstructor);
    };
}
