using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using WelraNia.Bridge.DfuDevice;

internal class SecondaryPayload
{
    /// <summary>
    /// Fields after the start offset: Source 17, Version, Revision, 12 flags, 6 data bytes and one
    /// IsValid byte; 17+2+12+6+1 = 38, matching FrameLength.
    /// </summary>
    private const CommandCode Command = CommandCode._gg0LsMgmpSuC2Gx6tbqz6u3IN4e;
    private const int FlagCount = 12;
    private const int HeaderByteCount = 2;
    private const int SourceLength = 17;
    private const int DataLength = 6;
    private const int StatusLength = 1;
    private const int FrameLength = 38;

    private readonly string _source;
    private byte _version = (byte)Module1.rp<int>(803860391);
    private byte _revision = (byte)Module1.rj<int>(-1304443532);
    private bool[] _flags = new bool[FlagCount];
    private byte[] _data = new byte[DataLength]; private bool _isValid;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal SecondaryPayload(string b) => _source = b;

    internal string Source => _source;
    internal byte Version
    {
        get => _version;
        set => _version = value;
    }
    internal byte Revision
    {
        get => _revision;
        set => _revision = value;
    }
    /// <summary>
    /// Serialize reads exactly 12 flags and 6 data bytes, so assigned arrays need at least that
    /// many; WriteFlags and WriteBytes fill whatever length is present.
    /// </summary>
    internal bool[] Flags
    {
        get => _flags;
        set => _flags = value;
    }
    internal byte[] Data
    {
        get => _data;
        set => _data = value;
    }
    internal bool IsValid
    {
        get => _isValid;
        set => _isValid = value;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] Serialize()
    {
        byte[] d;
        int b = 0;
        int e, l;
        d = mw.cst.Invoke(Command, FrameLength, ref b);
        // Source must fit its 17-byte slot; the cursor advances 17 whatever its length.
        Encoding.ASCII.GetBytes(Source).CopyTo(d, b);
        b += SourceLength;
        d[b] = Version;
        b++;
        d[b] = Revision;
        b++;
        for (e = 0; e < FlagCount; e++)
        {
            d[b + e] = (byte)(Flags[e] ? 1 : 0);
        }
        b += FlagCount;
        for (l = 0; l < DataLength; l++)
        {
            d[b + l] = Data[l];
        }
        b += DataLength;
        d[b] = (byte)(IsValid ? 1 : 0);
        b++;
        return d;
    }

    internal void WriteFlags(bool b)
    {
        int d;
        for (d = 0; d < Flags.Length; d++) Flags[d] = b;
    }
    internal void WriteBytes(byte b)
    {
        int d;
        for (d = 0; d < Data.Length; d++) Data[d] = b;
    }
}
