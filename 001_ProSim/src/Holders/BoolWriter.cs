/// <summary>
/// Writes one bool as the byte 1 or 0 and advances the position (PrimitiveBuffer.WriteBoolean).
/// </summary>
internal static class BoolWriter
{
    internal static void Write(bool value, byte[] buffer, ref int position) => PrimitiveBuffer.WriteBoolean(value, buffer, ref position);
}
