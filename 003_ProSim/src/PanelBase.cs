/// <summary>
/// Abstract base for processors over byte arrays. Subclasses implement three processing methods,
/// each taking a buffer and returning an int, and set Index and Count, which outside code can only
/// read. Each protected Write helper picks one of two values by a condition and passes only that
/// value, with the buffer and the offset by reference, to one table instance per value type. The
/// long and int helpers share their tables with BufferConverter.WriteDouble and WriteSingle, so a
/// double's or float's bit pattern goes through the same code as a plain integer.
/// </summary>
internal abstract class PanelBase
{
    private int index;
    private int count;

    internal abstract int ProcessBlock(byte[] p0);

    internal abstract int ProcessChunk(byte[] p0);

    internal abstract int ProcessTail(byte[] p0);

    /// <summary>
    /// The setters are private protected, so only subclasses in this assembly can change Index and
    /// Count.
    /// </summary>
    internal int Index
    {
        get { return index; }
        private protected set { index = value; }
    }

    internal int Count
    {
        get { return count; }
        private protected set { count = value; }
    }

    /// <summary>
    /// Only one of whenTrue and whenFalse is written, though the caller evaluates both, since they
    /// are plain arguments.
    /// </summary>
    protected void WriteInt64(bool condition, long whenTrue, long whenFalse, byte[] buffer, ref int offset)
    {
        if (condition)
        {
            ListTable.ÑíÒqQ.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            ListTable.ÑíÒqQ.Invoke(whenFalse, buffer, ref offset);
        }
    }

    protected void WriteUInt64(bool condition,
        ulong                       whenTrue,
        ulong                       whenFalse,
        byte[]                      buffer,
        ref int                     offset)
    {
        if (condition)
        {
            LayoutTable.Instance.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            LayoutTable.Instance.Invoke(whenFalse, buffer, ref offset);
        }
    }

    /// <summary>
    /// TimerTable is the same table BufferConverter.WriteSingle uses to pass a float's raw bits as
    /// an int.
    /// </summary>
    protected void WriteInt32(bool condition, int whenTrue, int whenFalse, byte[] buffer, ref int offset)
    {
        if (condition)
        {
            TimerTable.Instance.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            TimerTable.Instance.Invoke(whenFalse, buffer, ref offset);
        }
    }

    protected void WriteUInt32(bool condition, uint whenTrue, uint whenFalse, byte[] buffer, ref int offset)
    {
        if (condition)
        {
            VertexTable.Instance.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            VertexTable.Instance.Invoke(whenFalse, buffer, ref offset);
        }
    }

    protected void WriteInt16(bool condition, short whenTrue, short whenFalse, byte[] buffer, ref int offset)
    {
        if (condition)
        {
            ArrayTable.Instance.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            ArrayTable.Instance.Invoke(whenFalse, buffer, ref offset);
        }
    }

    protected void WriteUInt16(bool condition, ushort whenTrue, ushort whenFalse, byte[] buffer, ref int offset)
    {
        if (condition)
        {
            ChannelTable.Instance.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            ChannelTable.Instance.Invoke(whenFalse, buffer, ref offset);
        }
    }

    protected void WriteSByte(bool condition, sbyte whenTrue, sbyte whenFalse, byte[] buffer, ref int offset)
    {
        if (condition)
        {
            ArcTable.Instance.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            ArcTable.Instance.Invoke(whenFalse, buffer, ref offset);
        }
    }

    protected void WriteByte(bool condition, byte whenTrue, byte whenFalse, byte[] buffer, ref int offset)
    {
        if (condition)
        {
            TextTable.Instance.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            TextTable.Instance.Invoke(whenFalse, buffer, ref offset);
        }
    }

    protected void WriteBool(bool condition, bool whenTrue, bool whenFalse, byte[] buffer, ref int offset)
    {
        if (condition)
        {
            GridTable.Instance.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            GridTable.Instance.Invoke(whenFalse, buffer, ref offset);
        }
    }

    /// <summary>
    /// Unlike BufferConverter.WriteDouble, this passes the double itself to CellTable, not its bit
    /// pattern as a long.
    /// </summary>
    protected void WriteDouble(bool condition, double whenTrue, double whenFalse, byte[] buffer, ref int offset)
    {
        if (condition)
        {
            CellTable.Instance.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            CellTable.Instance.Invoke(whenFalse, buffer, ref offset);
        }
    }

    protected void WriteSingle(bool condition, float whenTrue, float whenFalse, byte[] buffer, ref int offset)
    {
        if (condition)
        {
            BrushTable.Instance.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            BrushTable.Instance.Invoke(whenFalse, buffer, ref offset);
        }
    }

    /// <summary>
    /// The chosen string is passed as it is, with no null check here, so a null whenTrue or
    /// whenFalse reaches RouteTable.Instance.Invoke.
    /// </summary>
    protected void WriteString(bool condition, string whenTrue, string whenFalse, byte[] buffer, ref int offset)
    {
        if (condition)
        {
            RouteTable.Instance.Invoke(whenTrue, buffer, ref offset);
        }
        else
        {
            RouteTable.Instance.Invoke(whenFalse, buffer, ref offset);
        }
    }
}
