/// <summary>
/// Writes one ulong as its eight bytes and advances the position.
/// </summary>
internal static class UInt64Writer
{
    internal static void Write(ulong value, byte[] buffer, ref int position) => PacketSerializer.WriteInt64(unchecked((long)value), buffer, ref position);
}
