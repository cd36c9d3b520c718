/*
 * Holds a named device configuration made of three code bytes, a six-entry flag array, a four-byte
 * buffer and a mark array, and serializes it into a fixed 41-byte layout. Encode gets the packet
 * and a starting offset from a header helper. It then writes each part in a fixed order, reading
 * every value back through accessor delegates that take this instance. The three fill methods
 * overwrite every element of whichever array their delegate returns, so they cover any length
 * currently assigned.
 */
using System.Runtime.CompilerServices;

internal class DeviceConfig
{
    private byte _firstCode = (byte)Module1.rt<int>(550342033);

    private byte _secondCode = (byte)Module1.rl<int>(878016426);

    private byte _thirdCode = (byte)Module1.rf<int>(-54280757);

    private bool[] _flags = new bool[6];

    private byte[] _buffer = new byte[4];

    private bool[] _marks = new bool[Module1.rh<int>(1397753795)];

    private readonly string _source;

    private const _lmSTThSAIIE1XopehOQoS09oePAA MessageType = _lmSTThSAIIE1XopehOQoS09oePAA.Failed;

    private const int NameLength = 12;

    private const int CodeCount = 3;

    private const int FlagCount = 6;

    private const int BufferLength = 4;

    private const int MarkCount = 16;

    /// <summary>
    /// The body Encode writes is 12 name bytes + 3 code bytes + 6 flag bytes + 4 buffer bytes + 16
    /// mark bytes = 41, which equals this value.
    /// </summary>
    private const int PacketLength = 41;

    internal string Source
    {
        get
        {
            return _source;
        }
    }

    internal byte FirstCode
    {
        get
        {
            return _firstCode;
        }
        set
        {
            _firstCode = value;
        }
    }

    internal byte SecondCode
    {
        get
        {
            return _secondCode;
        }
        set
        {
            _secondCode = value;
        }
    }

    internal byte ThirdCode
    {
        get
        {
            return _thirdCode;
        }
        set
        {
            _thirdCode = value;
        }
    }

    internal bool[] Flags
    {
        get
        {
            return _flags;
        }
        set
        {
            _flags = value;
        }
    }

    internal byte[] Buffer
    {
        get
        {
            return _buffer;
        }
        set
        {
            _buffer = value;
        }
    }

    internal bool[] Marks
    {
        get
        {
            return _marks;
        }
        set
        {
            _marks = value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal DeviceConfig(string b)
    {
        _source = b;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] Encode()
    {
        int offset = 0;
        // The header call receives offset by ref and may move it, so every later write is placed
        // relative to wherever it leaves offset.
        byte[] packet = ArrayReader.cuw.Invoke(MessageType, PacketLength, ref offset);
        ArrayCopier.gAÜíw.Invoke(DelegateFactory.cvt.Invoke(Platform.EncodingProvider.atc.Invoke(), Platform.ObjectAccess.bbe.Invoke(this)), packet, offset);
        // The name always takes 12 positions, whatever number of bytes the copy actually wrote.
        offset += NameLength;
        packet[offset] = BitAccessors.jw.cnd.Invoke(this);
        offset++;
        packet[offset] = BitAccessors.jw.cne.Invoke(this);
        offset++;
        packet[offset] = BitAccessors.jw.cnf.Invoke(this);
        offset++;
        // Each flag becomes one byte, 1 for true and 0 for false. A flag array shorter than six
        // entries makes the indexer throw, and entries past the sixth are not written.
        for (int i = 0; i < FlagCount; i++)
        {
            packet[offset + i] = (byte)(BitSource.crp.Invoke(this)[i] ? 1 : 0);
        }
        offset += FlagCount;
        for (int i = 0; i < BufferLength; i++)
        {
            packet[offset + i] = ByteAccessors.cci.Invoke(this)[i];
        }
        offset += BufferLength;
        for (int i = 0; i < MarkCount; i++)
        {
            packet[offset + i] = (byte)(BitSource.crq.Invoke(this)[i] ? 1 : 0);
        }
        offset += MarkCount;
        return packet;
    }

    /// <summary>
    /// The loop bound is read from the array returned on each pass, so a replaced array of any size
    /// is filled completely, unlike Encode, which reads fixed counts.
    /// </summary>
    internal void SetFlagBits(bool b)
    {
        for (int i = 0; i < BitSource.crp.Invoke(this).Length; i++)
        {
            BitSource.crp.Invoke(this)[i] = b;
        }
    }

    internal void FillBytes(byte b)
    {
        for (int i = 0; i < ByteAccessors.cci.Invoke(this).Length; i++)
        {
            ByteAccessors.cci.Invoke(this)[i] = b;
        }
    }

    internal void FillFlags(bool b)
    {
        for (int i = 0; i < BitSource.crq.Invoke(this).Length; i++)
        {
            BitSource.crq.Invoke(this)[i] = b;
        }
    }
}
