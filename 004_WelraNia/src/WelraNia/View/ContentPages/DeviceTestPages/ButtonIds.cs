namespace WelraNia.View.ContentPages.DeviceTestPages
{
    /// <summary>
    /// Ids of the push buttons on the MCP knobs, as the MCP page hands them to its encoders. Both
    /// course knobs share one id.
    /// </summary>
    internal static class ButtonIds
    {
        internal const int BUTTON_COURSE_TOGGLE = 1;
        internal const int BUTTON_IAS_MACH_TOGGLE = 2;
        internal const int BUTTON_HEADING_TOGGLE = 3;
        internal const int BUTTON_ALT_TOGGLE = 4;
    }
}
