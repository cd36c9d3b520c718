/// <summary>
/// Setters that CockpitPanel calls: the panel's two bounds and a switch field's value.
/// </summary>
internal static class SwitchBank
{
    internal static void FourthSwitch(PanelBase panel, int value) => panel.LowerBound = value;

    internal static void FifthSwitch(PanelBase panel, int value) => panel.UpperBound = value;

    /// <summary>
    /// Writes through the value setter, which sends only a changed value.
    /// </summary>
    internal static void SixthSwitch(NullableIntValueBinding field, int value) => field.Value = value;

    /// <summary>
    /// Writes through SetValue, which sends the value even when it is unchanged.
    /// </summary>
    internal static void SeventhSwitch(NullableIntValueBinding field, int value) => field.SetValue(value);
}
