/// <summary>
/// Reads one int at the offset without advancing it (PacketSerializer.ReadInt32).
/// </summary>
internal static class Int32Reader
{
    internal static int Read(byte[] buffer, int offset) => PacketSerializer.ReadInt32(buffer, offset);
}
