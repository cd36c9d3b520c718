internal partial class PacketSerializer
{
    /// <summary>
    /// The two bytes go in the machine's native byte order, then offset moves past them by 2.
    /// </summary>
    internal static unsafe void WriteUInt16(ushort value, byte[] array, ref int offset)
    {
        fixed (byte* ptr = &array[offset])
        {
            *(ushort*)ptr = value;
        }

        offset += 2;
    }

    internal static void WriteBool(bool value, byte[] array, ref int offset)
    {
        array[offset] = (byte) (value ? 1 : 0);
        offset += 1;
    }

    internal static void WriteByte(byte value, byte[] array, ref int offset)
    {
        array[offset] = value;
        offset += 1;
    }

    /// <summary>
    /// Reinterprets the double's 64 bits as a long, with no numeric conversion, so WriteInt64
    /// writes the exact bit pattern and moves the same offset.
    /// </summary>
    internal static unsafe void WriteDouble(double value, byte[] array, ref int offset)
    {
        WriteInt64(*(long*)&value, array, ref offset);
    }

    internal static sbyte ReadSByte(byte[] array, ref int offset)
    {
        // The cast reinterprets rather than clamps: byte 0xFF reads as -1 and 0x80 as -128.
        var value = (sbyte) array[offset];
        offset += 1;
        return value;
    }

    /// <summary>
    /// Reads through the non-ref overload at the current offset, then advances past the four bytes.
    /// </summary>
    internal static int ReadInt32(byte[] array, ref int offset)
    {
        var value = ReadInt32(array, offset);
        offset += 4;
        return value;
    }
}
