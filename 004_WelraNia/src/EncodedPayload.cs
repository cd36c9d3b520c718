/// <summary>
/// Test-mode output to an EFIS_A320_L/R: serial, integral/indicator/display brightness (the three
/// codes), 7 indicators (FlagTable), 1 display (ByteTable, 0 off, 1 on, 2 all segments), 2 display
/// indicators (ExtraFlagTable).
/// </summary>
internal class EfisA320_OutputToEfis
{
    private const MessageId DefaultCommand = MessageId.ToBridge_TestMode_EfisA320_OutputToEfis;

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
    internal EfisA320_OutputToEfis(string source)
    {
        // Source is set only here and has no setter.
        _source = source;
    }

    /// <summary>
    /// Layout after the header, as in the sibling copies: source (12, ASCII), the three codes, the
    /// seven flags, the data byte, the two extra flags (1 or 0 per flag).
    /// </summary>
    internal byte[] Output()
    {
        int pos = 0;
        byte[] bytes = WelraNia.Bridge.UdpCommunication.Packet(DefaultCommand, MessageLength, ref pos);
        System.Text.Encoding.ASCII.GetBytes(Source).CopyTo(bytes, pos);
        pos += HeaderLength;
        bytes[pos++] = PrimaryCode;
        bytes[pos++] = SecondaryCode;
        bytes[pos++] = TertiaryCode;
        for (int i = 0; i < FlagCount; i++)
        {
            bytes[pos++] = FlagTable[i] ? (byte)1 : (byte)0;
        }
        for (int i = 0; i < ByteCount; i++)
        {
            bytes[pos++] = ByteTable[i];
        }
        for (int i = 0; i < ExtraFlagCount; i++)
        {
            bytes[pos++] = ExtraFlagTable[i] ? (byte)1 : (byte)0;
        }
        return bytes;
    }

    internal void FillFlagTable(bool value)
    {
        for (int i = 0; i < FlagTable.Length; i++)
        {
            FlagTable[i] = value;
        }
    }

    internal void FillByteTable(byte value)
    {
        for (int i = 0; i < ByteTable.Length; i++)
        {
            ByteTable[i] = value;
        }
    }

    internal void FillExtraFlagTable(bool value)
    {
        for (int i = 0; i < ExtraFlagTable.Length; i++)
        {
            ExtraFlagTable[i] = value;
        }
    }
}
