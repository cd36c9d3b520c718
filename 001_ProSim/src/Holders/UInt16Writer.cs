/// <summary>
/// Writes one ushort at the position and advances it (PacketSerializer.WriteUInt16).
/// </summary>
internal static class UInt16Writer
{
    internal static void Write(ushort value, byte[] buffer, ref int position) => PacketSerializer.WriteUInt16(value, buffer, ref position);
}
