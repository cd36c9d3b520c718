using System.Runtime.CompilerServices;

/// <summary>
/// Builds one fixed-size key record from the source key and the marker bytes, slot flags and
/// content byte held on this instance.
/// </summary>
internal class _AksdY9vew1ZtHRug4tynN0LcXqCA
{
    private const BlobFormat Format = BlobFormat._3cKGN6CYWMyVC7x7zY8l5sR2vlc;
    private const int PrefixLength = 12;
    private const int MarkerByteCount = 3;
    private const int SlotFlagCount = 7;
    private const int ContentLength = 1;
    private const int SpareFlagCount = 2;
    /// <summary>
    /// The declared widths add up to BlobLength: 12 prefix + 3 markers + 7 slot flags + 1 content +
    /// 2 spare flags = 25.
    /// </summary>
    private const int BlobLength = 25;

    private readonly string _sourceKey;

    internal string SourceKey => _sourceKey;
    internal byte HeaderByte { get { return _headerByte; } set { _headerByte = value; } }
    internal byte TrailerByte { get { return _trailerByte; } set { _trailerByte = value; } }
    internal byte FooterByte { get { return _footerByte; } set { _footerByte = value; } }
    internal bool[] SlotFlags { get { return _slotFlags; } set { _slotFlags = value; } }
    internal byte[] Content { get { return _content; } set { _content = value; } }
    internal bool[] SpareFlags { get { return _spareFlags; } set { _spareFlags = value; } }

    private byte _headerByte = (byte)Module1.rn<int>(-345700442);
    private byte _trailerByte = (byte)Module1.rb<int>(590081500);
    private byte _footerByte = (byte)Module1.rj<int>(-1770813045);
    private bool[] _slotFlags = new bool[SlotFlagCount];
    private byte[] _content = new byte[ContentLength];
    private bool[] _spareFlags = new bool[SpareFlagCount];

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal _AksdY9vew1ZtHRug4tynN0LcXqCA(string sourceKey)
    {
        _sourceKey = sourceKey;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] ReadBlob()
    {
        int offset = 0;
        byte[] blob = BufferFactory.crk.Invoke((BlobFormat)Module1.qx<int>(248142428), Module1.rl<int>(-1125433184), ref offset);
        // The prefix is the transformed lookup result, copied into the blob from the current
        // offset.
        ArrayWriter.cri.Invoke(ByteTransformer.csh.Invoke(KeyLookup.ay.ass.Invoke(), KeyLookup.bb.ÑXÿêß.Invoke(this)), blob, offset);
        offset += Module1.qv<int>(579);
        // The writes below follow the record layout in order, so reordering them changes the bytes
        // produced.
        blob[offset] = StateSource.StateSlots.cmq.Invoke(this);
        offset++;
        for (int flag = 0; flag < SlotFlagCount; flag++)
        {
            // Each flag takes a whole byte, 1 or 0. The array from cps must hold at least
            // SlotFlagCount entries, or indexing throws IndexOutOfRangeException.
            blob[offset + flag] = (byte)(FlagAccess.cps.Invoke(this)[flag] ? 1 : 0);
        }
        offset += SlotFlagCount;
        for (int index = 0; index < ContentLength; index++)
        {
            blob[offset + index] = ByteAccess.cas.Invoke(this)[index];
        }
        // Advancing by one matches ContentLength only while it stays 1.
        offset++;
        blob[offset] = StateSource.StateSlots.cmr.Invoke(this);
        offset++;
        blob[offset] = StateSource.StateSlots.cms.Invoke(this);
        offset++;
        for (int flag = 0; flag < SpareFlagCount; flag++)
        {
            blob[offset + flag] = (byte)(FlagAccess.cpt.Invoke(this)[flag] ? 1 : 0);
        }
        offset += SpareFlagCount;
        return blob;
    }

    internal void FillSlotFlags(bool value)
    {
        // The bound is read from the current array, so an array of any length is filled and an
        // empty one is left as it is.
        for (int index = 0; index < FlagAccess.cps.Invoke(this).Length; index++)
        {
            FlagAccess.cps.Invoke(this)[index] = value;
        }
    }

    internal void FillContent(byte value)
    {
        for (int index = 0; index < ByteAccess.cas.Invoke(this).Length; index++)
        {
            ByteAccess.cas.Invoke(this)[index] = value;
        }
    }

    internal void FillSpareFlags(bool value)
    {
        for (int index = 0; index < FlagAccess.cpt.Invoke(this).Length; index++)
        {
            FlagAccess.cpt.Invoke(this)[index] = value;
        }
    }
}
