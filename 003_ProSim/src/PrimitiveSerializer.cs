/*
 * Static helpers write and read primitives at an index in a byte array and move the caller's index
 * past each value; multi-byte values use the machine's native byte order.
 */
using System;

internal partial class PrimitiveSerializer
{
    internal static void WriteUInt32(uint value, byte[] buf, ref int idx)
    {
        unsafe
        {
            fixed (byte* p = &buf[idx])
            {
                *((uint*)p) = value;
            }
        }
        idx += 4;
    }

    internal static void WriteByte(byte value, byte[] buf, ref int idx)
    {
        buf[idx] = value;
        idx += 1;
    }

    internal static void WriteBoolean(bool value, byte[] buf, ref int idx)
    {
        buf[idx] = (byte)(value ? 1 : 0);
        idx += 1;
    }

    internal static void WriteDouble(double value, byte[] buf, ref int idx)
    {
        unsafe
        {
            // Reinterprets the double's bits as a long without numeric conversion, so 1.0 is
            // written as its IEEE 754 bit pattern rather than as 1.
            long temp = *((long*)&value);
            WriteInt64(temp, buf, ref idx);
        }
    }

    internal static void WriteSingle(float value, byte[] buf, ref int idx)
    {
        unsafe
        {
            int temp = *((int*)&value);
            WriteInt32(temp, buf, ref idx);
        }
    }

    internal static sbyte ReadSByte(byte[] buf, ref int idx)
    {
        // A stored byte of 255 reads back as -1.
        sbyte rt = (sbyte)buf[idx];
        idx += 1;
        return rt;
    }

    internal static int ReadInt32(byte[] buf, ref int idx)
    {
        int rt = BitConverter.ToInt32(buf, idx);
        idx += 4;
        return rt;
    }
}
