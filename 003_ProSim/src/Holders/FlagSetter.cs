// Proxy holder (missing class of the project): the output panel's flag setters that
// ProSimDataRefClient.OnConnected calls, in the order of the flags.
internal static class FlagSetter
{
    internal static void aal(CockpitPanelState panel, bool value) => panel.StatusFlagA = value;

    internal static void aam(CockpitPanelState panel, bool value) => panel.StatusFlagB = value;

    internal static void aan(CockpitPanelState panel, bool value) => panel.StatusFlagC = value;

    internal static void aaq(CockpitPanelState panel, bool value) => panel.StatusFlagD = value;

    internal static void aar(CockpitPanelState panel, bool value) => panel.StatusFlagE = value;
}
