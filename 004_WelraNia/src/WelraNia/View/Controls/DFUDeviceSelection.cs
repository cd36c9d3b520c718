namespace WelraNia.View.Controls
{
    /// <summary>
    /// Selection mode of the DFU device tabs: one device at a time unless IsMultiSelect is set.
    /// </summary>
    internal static class DFUDeviceSelection
    {
        internal static bool IsMultiSelect { get; set; }
    }
}
