/// <summary>
/// Writes one int at the position and advances it (PrimitiveBuffer.WriteInt32).
/// </summary>
internal static class Int32Writer
{
    internal static void Write(int value, byte[] buffer, ref int position) => PrimitiveBuffer.WriteInt32(value, buffer, ref position);
}
