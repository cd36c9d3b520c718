internal abstract class PanelBase {
/// <summary>
/// Both bounds are set only by subclasses in this assembly.
/// </summary>
internal int LowerBound { get; private protected set; }



internal abstract int Measure(
byte[] data
);



internal int UpperBound { get; private protected set; } }
