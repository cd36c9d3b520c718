// Proxy holder (missing class of the project): the frame reader of the input record and the three
// frame writers of the output panel.
internal static class Transport
{
    internal static int ReadRecord(DataRefHandle record, byte[] buffer) => record.ParseRecord(buffer);

    internal static int WriteMainFrame(CockpitPanelState panel, byte[] buffer) => panel.ParseHeader(buffer);

    internal static int WriteCdu1ScreenRecord(CockpitPanelState panel, byte[] buffer) => panel.ParsePayload(buffer);

    internal static int WriteCdu2ScreenRecord(CockpitPanelState panel, byte[] buffer) => panel.ParseTrailer(buffer);
}
