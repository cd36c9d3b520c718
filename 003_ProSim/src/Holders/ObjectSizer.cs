// Proxy holder (missing class of the project): the kind and length that the models' constructors
// store (EventRaiser).
internal static class ObjectSizer
{
    internal static int GetRecordSize(DataRefHandle record) => record.RecordSize;

    internal static int GetRecordCount(DataRefHandle record) => record.RecordCount;

    internal static int GetSampleCount(CockpitPanelState panel) => panel.SampleCount;
}
