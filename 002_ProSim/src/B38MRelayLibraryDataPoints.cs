/*
 * Writes primitive values into a byte array at a cursor the caller passes by ref, moving the
 * cursor on by each value's width, and reads a few values back the same way. The multi-byte
 * pointer writes and the BitConverter read both use the machine's native byte order, so bytes
 * written and read on the same machine round-trip. HSimPacket builds on these writers. Each of its
 * conditional helpers chooses one of two values of the same type by a flag and passes it to the
 * matching writer. Derived packets can then fill a buffer field by field with one shared index.
 */
using System;

internal partial class ByteWrapper
{
    /// <summary>
    /// Stores the four bytes of b in place through a pinned pointer; the caller must leave at least
    /// four bytes of the array free from index.
    /// </summary>
    internal static unsafe void WriteInt32(int b, byte[] a, ref int index)
    {
        fixed (byte* p = &a[index])
            *((int*)p) = b;
        index += 4;
    }
    internal static unsafe void WriteUInt32(uint b, byte[] a, ref int index)
    {
        // The cast keeps the same 32 bits, so 0xFFFFFFFF is stored as the int -1 with identical
        // bytes.
        fixed (byte* p = &a[index])
            *((int*)p) = (int)b;
        index += 4;
    }
    internal static unsafe void WriteInt16(short b, byte[] a, ref int index)
    {
        fixed (byte* p = &a[index])
            *((short*)p) = b;
        index += 2;
    }
    internal static unsafe void WriteSByte(sbyte b, byte[] a, ref int index)
    {
        fixed (byte* p = &a[index])
            *((sbyte*)p) = b;
        index += 1;
    }
    internal static void WriteByte(byte b, byte[] a, ref int index)
    {
        a[index] = (byte)b;
        index += 1;
    }
    internal static void WriteBoolean(bool b, byte[] a, ref int index)
    {
        a[index] = (byte)(b ? 1 : 0);
        index += 1;
    }
    internal static unsafe void WriteDouble(double b, byte[] a, ref int index)
    {
        // Reinterprets the double's 64 bits as a long without converting the value, so 1.0 is
        // written as its raw IEEE bits rather than as the integer 1.
        WriteInt64(*((long*)&b), a, ref index);
    }
    internal static unsafe void WriteSingle(float b, byte[] a, ref int index)
    {
        // Does the same bit reinterpretation as WriteDouble, over four bytes.
        WriteInt32(*((int*)&b), a, ref index);
    }
    internal static sbyte ReadSByte(byte[] b, ref int index)
    {
        // The cast reinterprets the byte, so 0xFF reads back as -1 and 0x7F as 127.
        sbyte r = (sbyte)b[index];
        index += 1;
        return r;
    }
    internal static int ReadInt32(byte[] b, ref int index)
    {
        // Reads in native byte order, which matches the pointer write in WriteInt32.
        int r = BitConverter.ToInt32(b, index);
        index += 4;
        return r;
    }
}

internal abstract class HSimPacket
{
    /// <summary>
    /// Position starts at zero; both setters are limited to derived types in this assembly, so only
    /// packet subclasses can move Position or set Limit.
    /// </summary>
    internal int Position { get; private protected set; } = 0;
    internal int Limit { get; private protected set; }

    /// <summary>
    /// Derived packets decode their own length, count and tag from a raw buffer; the base class
    /// leaves that field layout to them.
    /// </summary>
    internal abstract int ReadLength(byte[] b);
    internal abstract int ReadCount(byte[] b);
    internal abstract int ReadTag(byte[] data);

    /// <summary>
    /// Writes utcDescribedDelta when atIndexes is true and actDelta otherwise. Both branches call
    /// the same writer, so dataIndex moves by the same width either way and later fields keep their
    /// offsets. The helpers below repeat this choice for each other type.
    /// </summary>
    protected void ConditionalWriteInt64(bool atIndexes, long utcDescribedDelta, long actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteInt64(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteInt64(actDelta, data, ref dataIndex);
    }
    protected void ConditionalWriteUInt64(bool atIndexes, ulong utcDescribedDelta, ulong actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteUInt64(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteUInt64(actDelta, data, ref dataIndex);
    }
    protected void ConditionalWriteInt32(bool atIndexes, int utcDescribedDelta, int actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteInt32(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteInt32(actDelta, data, ref dataIndex);
    }
    protected void ConditionalWriteUInt32(bool atIndexes, uint utcDescribedDelta, uint actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteUInt32(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteUInt32(actDelta, data, ref dataIndex);
    }
    protected void ConditionalWriteInt16(bool atIndexes, short utcDescribedDelta, short actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteInt16(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteInt16(actDelta, data, ref dataIndex);
    }
    protected void ConditionalWriteUInt16(bool atIndexes, ushort utcDescribedDelta, ushort actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteUInt16(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteUInt16(actDelta, data, ref dataIndex);
    }
    protected void ConditionalWriteSByte(bool atIndexes, sbyte utcDescribedDelta, sbyte actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteSByte(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteSByte(actDelta, data, ref dataIndex);
    }
    protected void ConditionalWriteByte(bool atIndexes, byte utcDescribedDelta, byte actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteByte(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteByte(actDelta, data, ref dataIndex);
    }
    protected void ConditionalWriteBoolean(bool atIndexes, bool utcDescribedDelta, bool actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteBoolean(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteBoolean(actDelta, data, ref dataIndex);
    }
    protected void ConditionalWriteDouble(bool atIndexes, double utcDescribedDelta, double actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteDouble(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteDouble(actDelta, data, ref dataIndex);
    }
    protected void ConditionalWriteSingle(bool atIndexes, float utcDescribedDelta, float actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteSingle(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteSingle(actDelta, data, ref dataIndex);
    }
    protected void ConditionalWriteString(bool atIndexes, string utcDescribedDelta, string actDelta, byte[] data, ref int dataIndex)
    {
        if (atIndexes)
        {
            ByteWrapper.WriteString(utcDescribedDelta, data, ref dataIndex);
            return;
        }
        ByteWrapper.WriteString(actDelta, data, ref dataIndex);
    }
}
