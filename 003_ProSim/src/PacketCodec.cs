/*
 * Static helpers that write or read single values in a byte array at a position the caller holds
 * by ref; each helper moves that position past the bytes it handled, so successive calls lay
 * fields end to end.
 */
using System;

internal partial class PacketCodec
{
    internal static void WriteBool(bool b, byte[] bytes, ref int pos)
    {
        bytes[pos] = (byte)(b ? 1 : 0);

        pos++;
    }

    internal static void WriteByte(byte b, byte[] bytes, ref int pos)
    {
        bytes[pos] = b;

        pos++;
    }

    internal static unsafe void WriteDouble(double b, byte[] bytes, ref int pos)
    {
        // Reinterprets the double's eight bytes as a long, without numeric conversion, and passes
        // pos on by ref to PutLong.
        PutLong(*(long*)&b, bytes, ref pos);
    }

    internal static sbyte ReadSByte(byte[] byteBuffer, ref int start)
    {
        sbyte value = (sbyte)byteBuffer[start];

        start++;

        return value;
    }

    internal static int ReadInt32(byte[] byteBuffer, ref int start)
    {
        // BitConverter reads in the machine's byte order.
        int value = BitConverter.ToInt32(byteBuffer, start);

        start += 4;

        return value;
    }
}
