/// <summary>
/// Writes one float's raw four bytes and advances the position (PrimitiveBuffer.WriteSingle).
/// </summary>
internal static class SingleWriter
{
    internal static void Write(float value, byte[] buffer, ref int position) => PrimitiveBuffer.WriteSingle(value, buffer, ref position);
}
