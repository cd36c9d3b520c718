/// <summary>
/// Writes and reads primitive values in a byte array at a caller-held offset, which each method
/// advances by the number of bytes it covers. The 32-bit, 16-bit and signed-byte writers store
/// through a pinned pointer in the machine's native byte order. The double and float writers pass
/// the value's raw bit pattern to table helpers that PanelBase also uses.
/// </summary>
internal class BufferConverter
{
    internal static unsafe void WriteUInt32(uint value,
        byte[]                                    buffer,
        ref int                                   offset)
    {
        // fixed pins the array so the garbage collector cannot move it during the int store; the
        // caller must leave at least four bytes from offset.
        fixed (byte* pointer = &buffer[offset])
        {
            *((int*) pointer) = (int) value;
        }

        offset = offset + 4;
    }

    internal static unsafe void WriteUInt16(ushort value,
        byte[] buffer,
        ref int offset)
    {
        fixed (byte* pointer = &buffer[offset])
        {
            *((ushort*) pointer) = value;
        }

        offset = offset + 2;
    }

    internal static unsafe void WriteSByte(sbyte value,
        byte[]                                   buffer,
        ref int                                  offset)
    {
        fixed (byte* pointer = &buffer[offset])
        {
            *((sbyte*) pointer) = value;
        }

        offset = offset + 1;
    }

    internal static void WriteByte(byte value,
        byte[]                            buffer,
        ref int                           offset)
    {
        buffer[offset] = value;
        offset = offset + 1;
    }

    internal static void WriteBool(bool value,
        byte[]                            buffer,
        ref int                           offset)
    {
        buffer[offset] = (byte) (value ? 1 : 0);
        offset = offset + 1;
    }

    internal static unsafe void WriteDouble(double value,
        byte[]                                     buffer,
        ref int                                    offset)
    {
        // Reinterprets the double's 64 bits as a long without numeric conversion, so 1.0 goes in
        // as its bit pattern, not as the integer 1; PanelBase.WriteInt64 passes values to this
        // same helper.
        ListTable.ÑíÒqQ.Invoke(*((long*) (&value)), buffer, ref offset);
    }

    internal static unsafe void WriteSingle(float value,
        byte[]                                     buffer,
        ref int                                    offset)
    {
        // Same reinterpretation for a float: its 32 bits go, as an int, to the helper that
        // PanelBase.WriteInt32 also uses.
        TimerTable.Instance.Invoke(*((int*) (&value)), buffer, ref offset);
    }

    internal static sbyte ReadSByte(byte[] buffer,
        ref int                            offset)
    {
        sbyte value = (sbyte) buffer[offset];
        offset = offset + 1;

        return value;
    }

    internal static int ReadInt32(byte[] buffer,
        ref int                          offset)
    {
        int value = PortTable.Instance.Invoke(buffer, offset);
        offset = offset + 4;

        return value;
    }
}
