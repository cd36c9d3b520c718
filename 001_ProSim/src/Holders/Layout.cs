/// <summary>
/// The header term of the panel frame length: the panel's first value (LowerBound), as
/// ValueWriterBase.GetHeaderSize is for the outbound state.
/// </summary>
internal static class Layout
{
    internal static int GetLength(PanelBase panel) => panel.LowerBound;
}
