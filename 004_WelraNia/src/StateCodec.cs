using System.Runtime.CompilerServices;

/// <summary>
/// Holds a labelled set of codes, marks, a payload byte and checks, and writes them after the label
/// at fixed offsets.
/// </summary>
internal class StateCodec
{
    private const ChunkKind DefaultKind = ChunkKind._lp60fHjPALTNCZHHkJfQQDbPD7L;

    private const int HeaderLength = 12;

    private const int CodeCount = 3;

    private const int MarkCount = 7;

    private const int PayloadLength = 1;

    private const int CheckCount = 2;

    private const int MaxLabelLength = 25;

    private readonly string _label;

    private byte _firstCode = (byte)Module1.rq<int>(1249321602);
    private byte _secondCode = (byte)Module1.qy<int>(-144113961);
    private byte _thirdCode = (byte)Module1.rc<int>(263387279);
    private bool[] _marks = new bool[7];
    private byte[] _payload = new byte[1];
    private bool[] _checks = new bool[2];

    /// <summary>
    /// Create a new state container
    /// </summary>
    /// <param name="label">Name written into the serialized record</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal StateCodec(string label)
    {
        _label = label;
    }

    /// <summary>
    /// Name written into the serialized record
    /// </summary>
    internal string Label => _label;

    internal byte FirstCode
    {
        get { return _firstCode; }
        set { _firstCode = value; }
    }

    internal byte SecondCode
    {
        get { return _secondCode; }
        set { _secondCode = value; }
    }

    internal byte ThirdCode
    {
        get { return _thirdCode; }
        set { _thirdCode = value; }
    }

    internal bool[] Marks
    {
        get { return _marks; }
        set { _marks = value; }
    }

    internal byte[] Payload
    {
        get { return _payload; }
        set { _payload = value; }
    }

    internal bool[] Checks
    {
        get { return _checks; }
        set { _checks = value; }
    }

    /// <summary>
    /// Pack the name and all values into a byte record
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] Serialize()
    {
        var position = 0;
        // Builds the record and header; position then points at the label's slot.
        byte[] result = mv.cso((ChunkKind)Module1.rm<int>(183308136), Module1.ra<int>(641692897), ref position);

        mu.csm(ne.ctl(Helpers.ay.atl(), Helpers.bb.bbc(this)), result, position);
        // The label slot has a fixed width independent of the label, which keeps the following
        // offsets constant.
        position += Module1.ro<int>(2140696234);

        // Layout after the label, from q here: codes q to q+2, marks q+3 to q+9, payload q+10,
        // checks q+11 and q+12, thirteen bytes.
        result[position] = c.ks.cnr(this);
        position++;
        result[position] = c.ks.cns(this);
        position++;
        result[position] = c.ks.cnt(this);
        position++;

        // Writes exactly seven marks as 1 or 0; a shorter Marks array throws and a longer one is
        // cut off.
        for (var markIndex = 0; markIndex < 7; markIndex++)
        {
            result[position + markIndex] = (byte)(ll.cqt(this)[markIndex] ? 1 : 0);
        }
        position += 7;

        for (var payloadIndex = 0; payloadIndex < 1; payloadIndex++)
        {
            result[position + payloadIndex] = fr.cbq(this)[payloadIndex];
        }
        position++;

        for (var checkIndex = 0; checkIndex < 2; checkIndex++)
        {
            // Requires at least two checks for the same reason.
            result[position + checkIndex] = (byte)(ll.cqu(this)[checkIndex] ? 1 : 0);
        }

        return result;
    }

    /// <summary>
    /// Set every element of the array to the value
    /// </summary>
    /// <param name="value"></param>
    internal void FillChecks(bool value)
    {
        for (var index = 0; index < ll.cqt(this).Length; index++)
        {
            ll.cqt(this)[index] = value;
        }
    }

    /// <summary>
    /// Set every element of the payload to the value
    /// </summary>
    /// <param name="value"></param>
    internal void FillPayload(byte value)
    {
        // Uses the payload's current length, so any array assigned through Payload is filled in
        // full.
        for (var index = 0; index < fr.cbq(this).Length; index++)
        {
            fr.cbq(this)[index] = value;
        }
    }

    /// <summary>
    /// Set every element of the array to the value
    /// </summary>
    /// <param name="value"></param>
    internal void FillMarks(bool value)
    {
        for (var index = 0; index < ll.cqu(this).Length; index++)
        {
            ll.cqu(this)[index] = value;
        }
    }
}
