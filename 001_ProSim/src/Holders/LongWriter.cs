/// <summary>
/// Writes one long at the position and advances it (PacketSerializer.WriteInt64).
/// </summary>
internal static class LongWriter
{
    internal static void Write(long value, byte[] buffer, ref int position) => PacketSerializer.WriteInt64(value, buffer, ref position);
}
