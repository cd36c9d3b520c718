/// <summary>
/// Writes one short as its two bytes and advances the position.
/// </summary>
internal static class Int16Writer
{
    internal static void Write(short value, byte[] buffer, ref int position) => PacketSerializer.WriteUInt16(unchecked((ushort)value), buffer, ref position);
}
