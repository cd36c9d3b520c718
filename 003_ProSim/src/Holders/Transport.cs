// Proxy holder (missing class of the project): the frame reader of the input record and the three
// frame writers of the output panel.
internal static class Transport
{
    internal static int zq(DataRefHandle record, byte[] buffer) => record.ParseRecord(buffer);

    internal static int zr(CockpitPanelState panel, byte[] buffer) => panel.ParseHeader(buffer);

    internal static int zs(CockpitPanelState panel, byte[] buffer) => panel.ParsePayload(buffer);

    internal static int zt(CockpitPanelState panel, byte[] buffer) => panel.ParseTrailer(buffer);
}
