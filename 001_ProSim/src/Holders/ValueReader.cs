/// <summary>
/// Reads one four-byte value (encoder, analog value or its flag) and advances the offset.
/// </summary>
internal static class ValueReader
{
    internal static int Read(byte[] buffer, ref int offset) => PrimitiveBuffer.ReadInt32(buffer, ref offset);
}
