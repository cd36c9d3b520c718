using System.Runtime.CompilerServices;

/// <summary>
/// Keeps one control's name and values and packs them into a byte record, name first, with every
/// later field at a fixed offset.
/// </summary>
internal class StateSerializer
{
    private const ChunkKind DefaultKind = ChunkKind._N4S1iXQ9X7GFfWCoGHYIah24B9i;

    private const int HeaderLength = 12;

    private const int ByteFieldCount = 3;

    private const int FlagCount = 7;

    private const int BufferLength = 1;

    private const int ToggleCount = 2;

    private const int MaxKeyLength = 25;

    private readonly string _key;

    private byte _firstByte = (byte)Module1.ro<int>(2140694583);
    private byte _secondByte = (byte)Module1.rm<int>(183307640);
    private byte _thirdByte = (byte)Module1.rk<int>(-780395684);
    private bool[] _flags = new bool[7];
    private byte[] _buffer = new byte[1];
    private bool[] _toggles = new bool[2];

    /// <summary>
    /// Create a new state container
    /// </summary>
    /// <param name="key">Name written into the serialized record</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal StateSerializer(string key)
    {
        _key = key;
    }

    /// <summary>
    /// Name written into the serialized record
    /// </summary>
    internal string Key => _key;

    internal byte FirstByte
    {
        get { return _firstByte; }
        set { _firstByte = value; }
    }

    internal byte SecondByte
    {
        get { return _secondByte; }
        set { _secondByte = value; }
    }

    internal byte ThirdByte
    {
        get { return _thirdByte; }
        set { _thirdByte = value; }
    }

    internal bool[] Flags
    {
        get { return _flags; }
        set { _flags = value; }
    }

    internal byte[] Buffer
    {
        get { return _buffer; }
        set { _buffer = value; }
    }

    internal bool[] Toggles
    {
        get { return _toggles; }
        set { _toggles = value; }
    }

    /// <summary>
    /// Pack the name and all values into a byte record
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] Serialize()
    {
        var position = 0;
        // Creates the record with its header and leaves position where the name starts.
        byte[] result = mv.cso((ChunkKind)Module1.ro<int>(2140692767), Module1.rm<int>(183309799), ref position);

        mu.csm(ne.ctl(Helpers.ay.atl(), Helpers.bb.È0üÌB(this)), result, position);
        // Steps past the name by a fixed width rather than the name's length, so the fields after
        // it always start at the same offset.
        position += Module1.ra<int>(1198742261);

        // From here, with p as this position, the three bytes take p to p+2, the flags p+3 to p+9,
        // the buffer p+10, and the toggles p+11 and p+12, thirteen bytes in all.
        result[position] = c.ks.cno(this);
        position++;
        result[position] = c.ks.cnp(this);
        position++;
        result[position] = c.ks.cnq(this);
        position++;

        // The count is fixed, so a Flags array set shorter than seven throws here and extra
        // elements are not written. Each flag becomes 1 or 0.
        for (var flagIndex = 0; flagIndex < 7; flagIndex++)
        {
            result[position + flagIndex] = (byte)(ll.cqr(this)[flagIndex] ? 1 : 0);
        }
        position += 7;

        for (var bufferIndex = 0; bufferIndex < 1; bufferIndex++)
        {
            result[position + bufferIndex] = fr.cbp(this)[bufferIndex];
        }
        position++;

        for (var toggleIndex = 0; toggleIndex < 2; toggleIndex++)
        {
            result[position + toggleIndex] = (byte)(ll.cqs(this)[toggleIndex] ? 1 : 0);
        }

        return result;
    }

    /// <summary>
    /// Set every flag to the value
    /// </summary>
    /// <param name="value"></param>
    internal void FillFlags(bool value)
    {
        // Goes by the current array's length, so an array set through Flags is filled whatever its
        // size.
        for (var index = 0; index < ll.cqr(this).Length; index++)
        {
            ll.cqr(this)[index] = value;
        }
    }

    /// <summary>
    /// Set every element of the buffer to the value
    /// </summary>
    /// <param name="value"></param>
    internal void FillBytes(byte value)
    {
        for (var index = 0; index < fr.cbp(this).Length; index++)
        {
            fr.cbp(this)[index] = value;
        }
    }

    /// <summary>
    /// Set every toggle to the value
    /// </summary>
    /// <param name="value"></param>
    internal void FillToggles(bool value)
    {
        for (var index = 0; index < ll.cqs(this).Length; index++)
        {
            ll.cqs(this)[index] = value;
        }
    }
}
