using System.Runtime.CompilerServices;

/// <summary>
/// Builds one fixed-size key record from the source key and the marker bytes, flag arrays and
/// content byte held on this instance.
/// </summary>
internal class KeyBlobWriter
{
    private const BlobFormat Format = BlobFormat._mZvrafoB9NcMZHmHpLBcLHBARhm;
    private const int PrefixLength = 12;
    private const int MarkerByteCount = 3;
    private const int ActiveFlagCount = 7;
    private const int PayloadLength = 1;
    private const int ExtraFlagCount = 2;
    /// <summary>
    /// The declared widths add up to BlobLength: 12 prefix + 3 markers + 7 flags + 1 payload + 2
    /// flags = 25.
    /// </summary>
    private const int BlobLength = 25;

    private readonly string _sourceKey;

    internal string SourceKey => _sourceKey;
    internal byte LeadByte { get { return _leadByte; } set { _leadByte = value; } }
    internal byte SecondByte { get { return _secondByte; } set { _secondByte = value; } }
    internal byte ThirdByte { get { return _thirdByte; } set { _thirdByte = value; } }
    internal bool[] ActiveFlags { get { return _activeFlags; } set { _activeFlags = value; } }
    internal byte[] Payload { get { return _payload; } set { _payload = value; } }
    internal bool[] ExtraFlags { get { return _extraFlags; } set { _extraFlags = value; } }

    private byte _leadByte = (byte)Module1.qz<int>(1930890467);
    private byte _secondByte = (byte)Module1.rf<int>(-696139336);
    private byte _thirdByte = (byte)Module1.rf<int>(-696139336);
    private bool[] _activeFlags = new bool[ActiveFlagCount];
    private byte[] _payload = new byte[PayloadLength];
    private bool[] _extraFlags = new bool[ExtraFlagCount];

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal KeyBlobWriter(string sourceKey)
    {
        _sourceKey = sourceKey;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] BuildBlob()
    {
        int offset = 0;
        byte[] blob = BufferFactory.crk.Invoke((BlobFormat)Module1.rd<int>(825330192), Module1.qv<int>(71), ref offset);
        // The prefix is the transformed lookup result, copied into the blob from the current
        // offset.
        ArrayWriter.cri.Invoke(ByteTransformer.csh.Invoke(KeyLookup.ay.ass.Invoke(), KeyLookup.bb.bad.Invoke(this)), blob, offset);
        offset += Module1.rf<int>(-116037455);
        // The writes below follow the record layout in order, so reordering them changes the bytes
        // produced.
        blob[offset] = StateSource.StateSlots.cmo.Invoke(this);
        offset++;
        for (int flag = 0; flag < ActiveFlagCount; flag++)
        {
            // Each flag takes a whole byte, 1 for true and 0 for false. The array from cpq needs
            // at least ActiveFlagCount entries, or indexing throws IndexOutOfRangeException.
            blob[offset + flag] = (byte)(FlagAccess.cpq.Invoke(this)[flag] ? 1 : 0);
        }
        offset += ActiveFlagCount;
        for (int index = 0; index < PayloadLength; index++)
        {
            blob[offset + index] = ByteAccess.car.Invoke(this)[index];
        }
        // Advancing by one matches PayloadLength only while it stays 1.
        offset++;
        blob[offset] = StateSource.StateSlots.ÊèINË.Invoke(this);
        offset++;
        blob[offset] = StateSource.StateSlots.cmp.Invoke(this);
        offset++;
        for (int flag = 0; flag < ExtraFlagCount; flag++)
        {
            blob[offset + flag] = (byte)(FlagAccess.cpr.Invoke(this)[flag] ? 1 : 0);
        }
        offset += ExtraFlagCount;
        return blob;
    }

    internal void FillActiveFlags(bool value)
    {
        // The length is read from the array each pass, so an array of any length is filled
        // completely and an empty one is left unchanged.
        for (int index = 0; index < FlagAccess.cpq.Invoke(this).Length; index++)
        {
            FlagAccess.cpq.Invoke(this)[index] = value;
        }
    }

    internal void FillPayload(byte value)
    {
        for (int index = 0; index < ByteAccess.car.Invoke(this).Length; index++)
        {
            ByteAccess.car.Invoke(this)[index] = value;
        }
    }

    internal void FillExtraFlags(bool value)
    {
        for (int index = 0; index < FlagAccess.cpr.Invoke(this).Length; index++)
        {
            FlagAccess.cpr.Invoke(this)[index] = value;
        }
    }
}
