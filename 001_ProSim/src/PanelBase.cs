internal abstract class PanelBase {
/// <summary>
/// Both bounds are set by the subclass constructor, through SwitchBank.
/// </summary>
internal int LowerBound { get; set; }



internal abstract int ParseFrame(
byte[] data
);



internal int UpperBound { get; set; } }
