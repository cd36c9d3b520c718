/// <summary>
/// Writes one byte at the position and advances it (PrimitiveBuffer.WriteByte).
/// </summary>
internal static class ByteWriter
{
    internal static void Write(byte value, byte[] buffer, ref int position) => PrimitiveBuffer.WriteByte(value, buffer, ref position);
}
