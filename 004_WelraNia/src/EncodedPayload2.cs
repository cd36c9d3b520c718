using WelraNia.Bridge.DfuDevice;
using System;
using System.Collections.Generic;
using System.Text;



internal class EncodedPayload2
{
    // ==== segédek ==== 
    private const CommandCode Command = CommandCode._cmqIky2bGpGOm4eBzVwAKFLGYrM;
    /// <summary>
    /// Fields after the start offset: Source 16, Columns, Rows, Planes, 6 flags, 4 buffer bytes and
    /// 12 mask bytes; 16+3+6+4+12 = 41, matching FrameLength.
    /// </summary>
    private const int MaskLength = 12;
    private const int ByteCount = 3;
    private const int FlagCount = 6;
    private const int BufferLength = 4;
    private const int SourceLength = 16;
    private const int FrameLength = 41;

    // ==== mezők ====
    private readonly string _source;

    internal string Source => _source;

    internal byte Columns { get { return _columns; } set { _columns = value; } }
    internal byte Rows { get { return _rows; } set { _rows = value; } }
    internal byte Planes { get { return _planes; } set { _planes = value; } }
    /// <summary>
    /// Decode reads a fixed number of elements, so a replacement array must hold at least
    /// FlagCount, BufferLength or MaskLength items.
    /// </summary>
    internal bool[] ActiveFlags { get { return _activeFlags; } set { _activeFlags = value; } }
    internal byte[] Buffer { get { return _buffer; } set { _buffer = value; } }
    internal bool[] Mask { get { return _mask; } set { _mask = value; } }

    byte _columns = (byte)Module1.rr<int>(-359192271);
    byte _rows = (byte)Module1.qz<int>(-1485487479);
    byte _planes = (byte)Module1.rf<int>(-1762967523);


    bool[] _activeFlags = new bool[FlagCount];
    byte[] _buffer = new byte[BufferLength];

    bool[] _mask = new bool[MaskLength];

    internal EncodedPayload2(string b) => _source = b;


    internal byte[] Decode()
    {
        byte[] d;
        int b = 0;
        int e, l, s;
        d = mw.cst.Invoke(Command, FrameLength, ref b);
        // Source gets a fixed 16-byte slot and the cursor moves 16 whatever its length; non-ASCII
        // characters are written as '?'.
        Encoding.ASCII.GetBytes(Source).CopyTo(d, b);
        b += SourceLength;
        d[b] = Columns;
        b++;
        d[b] = Rows;
        b++;
        d[b] = Planes;
        b++;
        for (e = 0; e < FlagCount; e++)
        {
            d[b + e] = (byte)(ActiveFlags[e] ? 1 : 0);
        }
        b += FlagCount;
        for (l = 0; l < BufferLength; l++)
        {
            d[b + l] = Buffer[l];
        }
        b += BufferLength;
        for (s = 0; s < MaskLength; s++)
        {
            d[b + s] = (byte)(Mask[s] ? 1 : 0);
        }
        b += MaskLength;
        return d;
    }

    internal void FillFlags(bool b)
    {
        int d;
        for (d = 0; d < ActiveFlags.Length; d++) ActiveFlags[d] = b;
    }
    internal void FillBuffer(byte b) 
    {
        int d;
        for (d = 0; d < Buffer.Length; d++) Buffer[d] = b;
    }
    internal void FillMask(bool b)
    {
        int d;
        for ( d = 0; d < Mask.Length; d++) Mask[d] = b;
    }
}
