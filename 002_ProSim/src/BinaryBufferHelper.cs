/*
 * Reads and writes primitive values in a byte array at a caller-held offset, each call advancing
 * the offset by the value's width, so successive calls pack fields back to back in the machine's
 * native byte order.
 */
using System;

internal class BinaryBufferHelper
{
    internal static unsafe void WriteInt32(int value, byte[] buffer, ref int offset)
    {
        // Stores all four bytes through a pinned pointer; for example, offset 3 puts the value in
        // bytes 3 to 6 and leaves offset at 7.
        fixed (byte* numPtr = &buffer[offset])
            *(int*) numPtr = value;
        offset += 4;
    }

    internal static unsafe void WriteUInt16(ushort value, byte[] buffer, ref int offset)
    {
        fixed (byte* numPtr = &buffer[offset])
            *(ushort*) numPtr = value;
        offset += 2;
    }

    internal static void WriteBoolean(bool value, byte[] buffer, ref int offset)
    {
        buffer[offset] = value ? (byte) 1 : (byte) 0;
        ++offset;
    }

    internal static void WriteByte(byte value, byte[] buffer, ref int offset)
    {
        buffer[offset] = value;
        ++offset;
    }

    internal static unsafe void WriteInt64(long value, byte[] buffer, ref int offset)
    {
        fixed (byte* numPtr = &buffer[offset])
            *(long*) numPtr = value;
        offset += 8;
    }

    internal static unsafe void WriteDouble(double value, byte[] buffer, ref int offset)
    {
        // Writes the double's raw 64-bit pattern, not a converted integer value.
        WriteInt64(*(long*) &value, buffer, ref offset);
    }

    internal static sbyte ReadSByte(byte[] buffer, ref int offset)
    {
        sbyte num = (sbyte) buffer[offset];
        ++offset;
        return num;
    }

    internal static int ReadInt32(byte[] buffer, ref int offset)
    {
        int num = BitConverter.ToInt32(buffer, offset);
        offset += 4;
        return num;
    }
}
