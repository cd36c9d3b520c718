// Proxy holder (missing class of the project): the kind and length that the models' constructors
// store (EventRaiser).
internal static class ObjectSizer
{
    internal static int lg(DataRefHandle record) => record.RecordSize;

    internal static int lh(DataRefHandle record) => record.RecordCount;

    internal static int lj(CockpitPanelState panel) => panel.SampleCount;
}
