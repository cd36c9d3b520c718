internal partial class BufferCodec {
    public BufferCodec() {
    }
    internal static void WriteBool(bool value, byte[] buffer, ref int offset) {
        // Writes exactly one byte, 1 for true and 0 for false, then advances offset by one; the
        // caller must leave room at offset.
        buffer[offset] = (byte)(value != false ? 1 : 0);
        offset = offset + 1;
    }
    internal static void WriteByte(byte value, byte[] buffer, ref int offset) {
        buffer[offset] = value;
        offset = offset + 1;
    }
    internal static unsafe void WriteDouble(double value, byte[] buffer, ref int offset) {
        // Reinterprets the double's eight bits as a long, so the value round-trips bit for bit,
        // including NaN and negative zero.
        WriteInt64(*(long*)(&value), buffer, ref offset);
    }
    internal static sbyte ReadSByte(byte[] buffer, ref int offset) {
        sbyte value = (sbyte)buffer[offset];
        offset = offset + 1;
        return value;
    }
    internal static int ReadInt32(byte[] buffer, ref int offset) {
        // BitConverter reads the four bytes in the host's byte order; offset then moves past them.
        int value = System.BitConverter.ToInt32(buffer, offset);
        offset = offset + 4;
        return value;
    }
}
