/// <summary>
/// Writes one uint as its four bytes and advances the position.
/// </summary>
internal static class UInt32Writer
{
    internal static void Write(uint value, byte[] buffer, ref int position) => PrimitiveBuffer.WriteInt32(unchecked((int)value), buffer, ref position);
}
