/// <summary>
/// Reads one one-byte switch or key value and advances the offset.
/// </summary>
internal static class IntReader
{
    internal static int Read(byte[] buffer, ref int offset) => PrimitiveBuffer.ReadSByte(buffer, ref offset);
}
