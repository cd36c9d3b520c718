/// <summary>
/// Base for writers that serialize fields into a byte array at an index the caller holds. Each
/// Write...IfEnabled helper takes a flag, a fallback value and a current value, and hands exactly
/// one of them to the matching PrimitiveSerializer writer, which writes it and moves the index on.
/// Subclasses define how a length, checksum and trailer are read back from a buffer, and may set
/// the two offsets, which start at 0.
/// </summary>
internal abstract class ConditionalWriterBase
{
    /// <summary>
    /// Both offsets can be read anywhere in the assembly but set only from derived classes in it;
    /// nothing here changes them.
    /// </summary>
    internal int Offset { get; private protected set; } = 0;
    internal int WriteOffset { get; private protected set; } = 0;

    /// <summary>
    /// Each subclass decides where in the buffer these three values lie; the base fixes no layout.
    /// </summary>
    internal abstract int ReadLength(byte[] buf);
    internal abstract int ReadChecksum(byte[] buf);
    internal abstract int ReadTrailer(byte[] buf);

    #region Setter

    /// <summary>
    /// Despite the name, both branches write a value: when Default is true SetVal is written and
    /// Val is ignored, otherwise Val is written. Every helper below follows the same pattern.
    /// </summary>
    protected void WriteUInt64IfEnabled(bool Default, ulong SetVal, ulong Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteUInt64(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteUInt64(Val, buf, ref idx);
        }
    }

    protected void WriteInt64IfEnabled(bool Default, long SetVal, long Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteInt64(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteInt64(Val, buf, ref idx);
        }
    }

    protected void WriteInt32IfEnabled(bool Default, int SetVal, int Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteInt32(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteInt32(Val, buf, ref idx);
        }
    }

    /// <summary>
    /// Writes four bytes in native order, so with idx at 10 and Default false, Val fills bytes 10
    /// to 13 and idx becomes 14.
    /// </summary>
    protected void WriteUInt32IfEnabled(bool Default, uint SetVal, uint Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteUInt32(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteUInt32(Val, buf, ref idx);
        }
    }

    protected void WriteInt16IfEnabled(bool Default, short SetVal, short Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteInt16(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteInt16(Val, buf, ref idx);
        }
    }

    protected void WriteUInt16IfEnabled(bool Default, ushort SetVal, ushort Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteUInt16(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteUInt16(Val, buf, ref idx);
        }
    }

    protected void WriteSByteIfEnabled(bool Default, sbyte SetVal, sbyte Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteSByte(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteSByte(Val, buf, ref idx);
        }
    }

    protected void WriteByteIfEnabled(bool Default, byte SetVal, byte Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteByte(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteByte(Val, buf, ref idx);
        }
    }

    /// <summary>
    /// The chosen bool takes one byte, 1 for true and 0 for false, so Default true with SetVal
    /// false writes 0.
    /// </summary>
    protected void WriteBooleanIfEnabled(bool Default, bool SetVal, bool Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteBoolean(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteBoolean(Val, buf, ref idx);
        }
    }

    /// <summary>
    /// The chosen double goes out as its raw 64-bit pattern through WriteInt64, not as a converted
    /// integer.
    /// </summary>
    protected void WriteDoubleIfEnabled(bool Default, double SetVal, double Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteDouble(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteDouble(Val, buf, ref idx);
        }
    }

    protected void WriteSingleIfEnabled(bool Default, float SetVal, float Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteSingle(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteSingle(Val, buf, ref idx);
        }
    }

    /// <summary>
    /// Neither string is checked here, so its encoding and how a null is handled are left to
    /// WriteString.
    /// </summary>
    protected void WriteStringIfEnabled(bool Default, string SetVal, string Val, byte[] buf, ref int idx)
    {
        if (Default)
        {
            PrimitiveSerializer.WriteString(SetVal, buf, ref idx);
        }
        else
        {
            PrimitiveSerializer.WriteString(Val, buf, ref idx);
        }
    }
    #endregion
}
