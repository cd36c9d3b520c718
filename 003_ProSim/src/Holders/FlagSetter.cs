// Proxy holder (missing class of the project): the output panel's flag setters that
// ProSimDataRefClient.OnConnected calls, in the order of the flags.
internal static class FlagSetter
{
    internal static void SetDataTransferFlag(CockpitPanelState panel, bool value) => panel.StatusFlagA = value;

    internal static void SetCduCenterSideFlag(CockpitPanelState panel, bool value) => panel.StatusFlagB = value;

    internal static void SetCduLeftSideFlag(CockpitPanelState panel, bool value) => panel.StatusFlagC = value;

    internal static void SetCduScreenAndTimerFlag(CockpitPanelState panel, bool value) => panel.StatusFlagD = value;

    internal static void SetCduRightSideFlag(CockpitPanelState panel, bool value) => panel.StatusFlagE = value;
}
