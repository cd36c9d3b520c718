/// <summary>
/// Writes one sbyte at the position and advances it (PrimitiveBuffer.WriteSByte).
/// </summary>
internal static class SByteWriter
{
    internal static void Write(sbyte value, byte[] buffer, ref int position) => PrimitiveBuffer.WriteSByte(value, buffer, ref position);
}
