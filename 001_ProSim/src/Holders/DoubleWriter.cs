/// <summary>
/// Writes one double's raw eight bytes and advances the position (PrimitiveBuffer.WriteDouble).
/// </summary>
internal static class DoubleWriter
{
    internal static void Write(double value, byte[] buffer, ref int position) => PrimitiveBuffer.WriteDouble(value, buffer, ref position);
}
