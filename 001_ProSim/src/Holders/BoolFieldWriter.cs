/// <summary>
/// Writes one bool through the writer's WriteBoolValue: current when useCurrent is true, else fallback.
/// </summary>
internal static class BoolFieldWriter
{
    internal static void Write(ValueWriterBase writer, bool useCurrent, bool current, bool fallback, byte[] buffer, ref int position)
        => writer.WriteBoolValue(useCurrent, current, fallback, buffer, ref position);
}
