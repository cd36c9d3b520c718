internal class EncodedPayload
{
    private const CommandCode DefaultCommand = CommandCode._HuD8D3YG20nCTqJoNaCeuTw2y9BA;

    private const int HeaderLength = 12;

    private const int CodeCount = 3;

    private const int FlagCount = 7;

    private const int ByteCount = 1;

    private const int ExtraFlagCount = 2;

    /// <summary>
    /// The fixed length is the sum of the parts: 12 header + 3 codes + 7 flags + 1 data byte + 2
    /// extra flags = 25. Changing any count above changes this total.
    /// </summary>
    private const int MessageLength = 25;

    private readonly string _source;

    internal string Source => _source;

    private byte _primaryCode = (byte)Module1.rd<int>(965419951);

    internal byte PrimaryCode
    {
        get
        {
            return _primaryCode;
        }
        set
        {
            _primaryCode = value;
        }
    }

    private byte _secondaryCode = (byte)Module1.rr<int>(-359192271);

    internal byte SecondaryCode
    {
        get
        {
            return _secondaryCode;
        }
        set
        {
            _secondaryCode = value;
        }
    }

    private byte _tertiaryCode = (byte)Module1.rf<int>(-1762967523);

    internal byte TertiaryCode
    {
        get
        {
            return _tertiaryCode;
        }
        set
        {
            _tertiaryCode = value;
        }
    }

    /// <summary>
    /// This array is sized by a literal rather than FlagCount, so keep the two in step. The getter
    /// returns this same array, so writes through it change this payload.
    /// </summary>
    private bool[] _flagTable = new bool[7];

    internal bool[] FlagTable
    {
        get
        {
            return _flagTable;
        }
        set
        {
            _flagTable = value;
        }
    }

    private byte[] _byteTable = new byte[1];

    internal byte[] ByteTable
    {
        get
        {
            return _byteTable;
        }
        set
        {
            _byteTable = value;
        }
    }

    private bool[] _extraFlagTable = new bool[2];

    internal bool[] ExtraFlagTable
    {
        get
        {
            return _extraFlagTable;
        }
        set
        {
            _extraFlagTable = value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal EncodedPayload(string source)
    {
        // Source is set only here and has no setter.
        _source = source;
    }
}
