/// <summary>
/// Two fixed-layout records, each holding a string, three single bytes, a 7-entry and a 2-entry
/// bool array and a 1-entry byte array. Serialize obtains a buffer and a starting index from
/// ArrayReader.cuw, then writes the string-derived bytes followed by each field in declaration
/// order. It advances one shared index after every write, so the field order decides the byte
/// layout. The Set methods fill a whole array with one value, and Serialize reads those same arrays
/// through the same accessor delegates.
/// </summary>
internal class PrimaryRecord
{
    private const RecordAction Action = RecordAction.Retry;

    private const int LabelLength = 12;
    private const int ByteFieldCount = 3;
    private const int ValidFlagCount = 7;
    private const int PayloadLength = 1;
    private const int ExtraFlagCount = 2;
    /// <summary>
    /// Matches the sum of the other layout constants: 12 + 3 + 7 + 1 + 2 = 25.
    /// </summary>
    private const int RecordLength = 25;

    private readonly string _label;
    internal string Label => _label;

    private byte _mode = (byte)Module1.rt<int>(550342033);
    internal byte ModeByte { get => _mode; set => _mode = value; }

    private byte _count = (byte)Module1.rr<int>(1048606752);
    internal byte CountByte { get => _count; set => _count = value; }

    private byte _status = (byte)Module1.rp<int>(-1243454126);
    internal byte StatusByte { get => _status; set => _status = value; }

    private bool[] _validFlags = new bool[ValidFlagCount];
    /// <summary>
    /// The setter accepts an array of any length, but Serialize always reads exactly ValidFlagCount
    /// entries, so an assigned array needs at least 7 of them.
    /// </summary>
    internal bool[] ValidFlags { get => _validFlags; set => _validFlags = value; }

    private byte[] _payloadBytes = new byte[PayloadLength];
    internal byte[] PayloadBytes { get => _payloadBytes; set => _payloadBytes = value; }

    private bool[] _extraFlags = new bool[ExtraFlagCount];
    internal bool[] ExtraFlags { get => _extraFlags; set => _extraFlags = value; }

    /// <summary>
    /// Only the label is set here; the three bytes start from their field initializers and all
    /// array entries start false or zero.
    /// </summary>
    internal PrimaryRecord(string b)
    {
        this._label = b;
    }

    /// <summary>
    /// RPCシリアライズ
    /// </summary>
    /// <returns></returns>
    internal byte[] Serialize()
    {
        int インデックス = 0;
        // The index is passed by ref, so whatever position cuw leaves in it is where the first
        // write lands.
        var 戻り値 = ArrayReader.cuw.Invoke((RecordAction)Module1.rj<int>(-1928576992), Module1.rv<int>(243825332), ref インデックス);

        ArrayCopier.gAÜíw.Invoke(DelegateFactory.cvt.Invoke(Platform.EncodingProvider.atc.Invoke(), Platform.ObjectAccess.bbc.Invoke(this)), 戻り値, インデックス);
        // The index moves by a fixed amount rather than by the number of bytes copied, so every
        // later field keeps the same offset whatever the string's length.
        インデックス += Module1.rj<int>(-1928573640);

        // The three single bytes go to three consecutive positions; if the index is 40 here, they
        // occupy 40, 41 and 42.
        戻り値[インデックス] = BitAccessors.jw.cmx.Invoke(this);
        インデックス++;

        戻り値[インデックス] = BitAccessors.jw.cmy.Invoke(this);
        インデックス++;

        戻り値[インデックス] = BitAccessors.jw.cmz.Invoke(this);
        インデックス++;

        //bool型配列が存在するためオフセットを使って書き込み
        for (int index = 0; index < ValidFlagCount; index++)
        {
            // Each flag takes a whole byte, 1 for true and 0 for false; with the index at 43,
            // flags 0 to 6 fill 43 through 49.
            戻り値[インデックス + index] = (byte)(BitSource.crl.Invoke(this)[index] ? 1 : 0);
        }
        // The advance comes after the loop because the loop writes at an offset from an unchanged
        // base.
        インデックス += ValidFlagCount;

        for (int index = 0; index < PayloadLength; index++)
        {
            // The payload bytes are copied unchanged; with PayloadLength 1 this is a single byte.
            戻り値[インデックス + index] = ByteAccessors.ccg.Invoke(this)[index];
        }
        インデックス += PayloadLength;

        for (int index = 0; index < ExtraFlagCount; index++)
        {
            戻り値[インデックス + index] = (byte)(BitSource.crm.Invoke(this)[index] ? 1 : 0);
        }
        // This final advance is not read again before the return.
        インデックス += ExtraFlagCount;

        //戻り値を返却
        return 戻り値;
    }

    /// <summary>
    /// Loops to the array's actual length, so a replacement array of any size is filled completely.
    /// </summary>
    internal void SetValidFlags(bool b)
    {
        for (int index = 0; index < BitSource.crl.Invoke(this).Length; index++)
        {
            BitSource.crl.Invoke(this)[index] = b;
        }
    }

    /// <summary>
    /// Writes the same byte into every payload entry, whatever the array's length.
    /// </summary>
    internal void SetPayloadBytes(byte b)
    {
        for (int index = 0; index < ByteAccessors.ccg.Invoke(this).Length; index++)
        {
            ByteAccessors.ccg.Invoke(this)[index] = b;
        }
    }

    /// <summary>
    /// Sets every extra flag to one value, which Serialize then writes as 1 or 0.
    /// </summary>
    internal void SetExtraFlags(bool b)
    {
        for (int index = 0; index < BitSource.crm.Invoke(this).Length; index++)
        {
            BitSource.crm.Invoke(this)[index] = b;
        }
    }
}

/// <summary>
/// Mirrors PrimaryRecord with the same layout: 12, 3, 7, 1 and 2 give 25.
/// </summary>
internal class SecondaryRecord
{
    private const RecordAction Action = RecordAction.Abort;

    private const int TitleLength = 12;
    private const int ByteFieldCount = 3;
    private const int ActiveFlagCount = 7;
    private const int DataLength = 1;
    private const int SpareFlagCount = 2;
    private const int RecordLength = 25;

    private readonly string _title;
    internal string Title => _title;

    private byte _type = (byte)Module1.rl<int>(878016426);
    internal byte TypeByte { get => _type; set => _type = value; }

    private byte _size = (byte)Module1.rh<int>(-1397752031);
    internal byte SizeByte { get => _size; set => _size = value; }

    private byte _revision = (byte)Module1.rr<int>(1048606752);
    internal byte RevisionByte { get => _revision; set => _revision = value; }

    private bool[] _activeFlags = new bool[ActiveFlagCount];
    internal bool[] ActiveFlags { get => _activeFlags; set => _activeFlags = value; }

    private byte[] _dataBytes = new byte[DataLength];
    internal byte[] DataBytes { get => _dataBytes; set => _dataBytes = value; }

    private bool[] _spareFlags = new bool[SpareFlagCount];
    internal bool[] SpareFlags { get => _spareFlags; set => _spareFlags = value; }

    internal SecondaryRecord(string b)
    {
        this._title = b;
    }

    /// <summary>
    /// RPCシリアライズ
    /// </summary>
    /// <returns></returns>
    internal byte[] Serialize()
    {
        int インデックス = 0;
        var 戻り値 = ArrayReader.cuw.Invoke((RecordAction)Module1.rh<int>(-1397752608), Module1.rn<int>(-1451298989), ref インデックス);

        // Same as in PrimaryRecord, but the string comes through bbd, not bbc, and the fixed
        // advance uses a different constant call.
        ArrayCopier.gAÜíw.Invoke(DelegateFactory.cvt.Invoke(Platform.EncodingProvider.atc.Invoke(), Platform.ObjectAccess.bbd.Invoke(this)), 戻り値, インデックス);
        インデックス += Module1.rl<int>(-1490977775);

        戻り値[インデックス] = BitAccessors.jw.cna.Invoke(this);
        インデックス++;

        戻り値[インデックス] = BitAccessors.jw.cnb.Invoke(this);
        インデックス++;

        戻り値[インデックス] = BitAccessors.jw.cnc.Invoke(this);
        インデックス++;

        //bool型配列が存在するためオフセットを使って書き込み
        for (int index = 0; index < ActiveFlagCount; index++)
        {
            // Active flags are written as 0 or 1 bytes at consecutive offsets from the current
            // index, so at least 7 entries are needed.
            戻り値[インデックス + index] = (byte)(BitSource.crn.Invoke(this)[index] ? 1 : 0);
        }
        インデックス += ActiveFlagCount;

        for (int index = 0; index < DataLength; index++)
        {
            戻り値[インデックス + index] = ByteAccessors.cch.Invoke(this)[index];
        }
        インデックス += DataLength;

        for (int index = 0; index < SpareFlagCount; index++)
        {
            // With only two spare flags, the record ends two bytes after the data byte.
            戻り値[インデックス + index] = (byte)(BitSource.cro.Invoke(this)[index] ? 1 : 0);
        }
        インデックス += SpareFlagCount;

        //戻り値を返却
        return 戻り値;
    }

    /// <summary>
    /// Fills every active flag with one value by reading the array through crn each time.
    /// </summary>
    internal void SetActiveFlags(bool b)
    {
        for (int index = 0; index < BitSource.crn.Invoke(this).Length; index++)
        {
            BitSource.crn.Invoke(this)[index] = b;
        }
    }

    internal void SetDataBytes(byte b)
    {
        for (int index = 0; index < ByteAccessors.cch.Invoke(this).Length; index++)
        {
            ByteAccessors.cch.Invoke(this)[index] = b;
        }
    }

    /// <summary>
    /// The loop bound comes from the live array, so a replacement array is covered in full.
    /// </summary>
    internal void SetSpareFlags(bool b)
    {
        for (int index = 0; index < BitSource.cro.Invoke(this).Length; index++)
        {
            BitSource.cro.Invoke(this)[index] = b;
        }
    }
}
