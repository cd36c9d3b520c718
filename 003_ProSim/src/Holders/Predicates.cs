// Proxy holder (missing class of the project): the bool getters that ProSimDataRefClient reads.
internal static class Predicates
{
    internal static bool IsActive(CallbackStreamBase stream) => stream.IsActive;

    internal static bool IsInitialized(DataPoint point) => point.IsInitialized;

    // The CDU1 record follows the flag that the left CDU side sets (FlagSetter.SetCduLeftSideFlag),
    // the CDU2 record the one that the right side sets (FlagSetter.SetCduRightSideFlag).
    internal static bool IsCduLeftSideFlagSet(CockpitPanelState panel) => panel.StatusFlagC;

    internal static bool IsCduRightSideFlagSet(CockpitPanelState panel) => panel.StatusFlagE;
}
