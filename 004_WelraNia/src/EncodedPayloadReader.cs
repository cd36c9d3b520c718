internal class EncodedPayloadReader
{
    private const CommandCode DefaultCommand = CommandCode._dcebM1bovbefIwREJ6jao0waGXcA;

    private const int HeaderLength = 12;

    private const int CodeCount = 3;

    private const int FlagCount = 7;

    private const int ByteCount = 1;

    private const int ExtraFlagCount = 2;

    /// <summary>
    /// 12 header + 3 keys + 7 flags + 1 data byte + 2 extra flags = 25, the fixed message length.
    /// The counts above must keep summing to it.
    /// </summary>
    private const int MessageLength = 25;

    private readonly string _source;

    private byte _primaryKey = (byte)Module1.rp<int>(803860391);

    internal byte PrimaryKey
    {
        get
        {
            return _primaryKey;
        }
        set
        {
            _primaryKey = value;
        }
    }

    private byte _secondaryKey = (byte)Module1.rh<int>(-1603311981);

    internal byte SecondaryKey
    {
        get
        {
            return _secondaryKey;
        }
        set
        {
            _secondaryKey = value;
        }
    }

    private byte _tertiaryKey = (byte)Module1.rj<int>(-1304443532);

    internal byte TertiaryKey
    {
        get
        {
            return _tertiaryKey;
        }
        set
        {
            _tertiaryKey = value;
        }
    }

    /// <summary>
    /// The length 7 matches FlagCount only by literal. Callers get this same array, so element
    /// writes change this reader's state.
    /// </summary>
    private bool[] _flagMap = new bool[7];

    internal bool[] FlagMap
    {
        get
        {
            return _flagMap;
        }
        set
        {
            _flagMap = value;
        }
    }

    private byte[] _byteMap = new byte[1];

    internal byte[] ByteMap
    {
        get
        {
            return _byteMap;
        }
        set
        {
            _byteMap = value;
        }
    }

    private bool[] _extraMap = new bool[2];

    internal bool[] ExtraMap
    {
        get
        {
            return _extraMap;
        }
        set
        {
            _extraMap = value;
        }
    }

    internal string Source => _source;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal EncodedPayloadReader(string source)
    {
        // The field is readonly, so Source keeps this value for the object's life.
        _source = source;
    }
}
