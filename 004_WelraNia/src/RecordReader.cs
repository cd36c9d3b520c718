/// <summary>
/// Parses one record from a byte array into this instance and exposes its parts as settable
/// properties. Deserialize reads a fixed header of a 12-character ASCII title, a one-byte
/// SectionTag and a length, and the tag then picks which nested section class parses the body. Each
/// nested constructor takes the buffer and a shared offset by reference, reads at that offset and
/// advances it by its ByteCount, so the caller's offset ends just past the bytes consumed.
/// </summary>
internal class RecordReader
{
    private string _title = string.Empty;
    private SectionTag _kind;
    private int _length;
    private RecordReader.FlagSection _flag;
    private RecordReader.ShortValue _short;
    private RecordReader.KindSection _mode;
    private RecordReader.SizeValue _size;
    private RecordReader.IdentifierValue _identifier;
    private RecordReader.Int32Chunk _checksum;
    private const int TitleLength = 12;
    private const int KindLength = 1;
    private const int LengthSize = 4;

    internal string Title { get => _title; private set => _title = value; }

    internal SectionTag Kind { get => _kind; set => _kind = value; }

    internal int Length { get => _length; set => _length = value; }

    internal RecordReader.FlagSection Flag { get => _flag; set => _flag = value; }

    internal RecordReader.ShortValue Short { get => _short; set => _short = value; }

    internal RecordReader.KindSection Mode { get => _mode; set => _mode = value; }

    internal RecordReader.SizeValue Size { get => _size; set => _size = value; }

    internal RecordReader.IdentifierValue Identifier { get => _identifier; set => _identifier = value; }

    internal RecordReader.Int32Chunk Checksum { get => _checksum; set => _checksum = value; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal RecordReader Deserialize(byte[] b)
    {
        SectionTag e = default;
        // Parsing starts at offset 4, so the first four bytes are skipped. The header then puts
        // the title at 4–15, the tag at 16 and the length at 17–20, which leaves d at 21 for the
        // section body.
        var d = 4;
        // The 12 decoded characters go through mm.cdf with a one-element array holding the
        // character '\0', and that result goes through h.bb.avb before it becomes Title.
        Title = h.bb.avb(mm.cdf(h.WireText.Ascii().GetString(b, d, TitleLength), new char[1]));
        d += TitleLength;
        Kind = (SectionTag)b[d];
        d++;
        Length = mc.cco(b, d);
        d += LengthSize;
        e = Kind;
        // Only one section property is set per call. A None tag or any byte outside 1–6 matches no
        // case, so no body is read. Because Deserialize fills and returns this same instance,
        // section properties set by an earlier call keep their values.
        switch (e)
        {
            case SectionTag.Flag:
                Flag = new FlagSection(b, ref d);
                break;
            case SectionTag.ShortSection:
                Short = new ShortValue(b, ref d);
                break;
            case SectionTag.KindMarker:
                Mode = new KindSection(b, ref d);
                break;
            case SectionTag.Int32ReaderSection:
                Size = new SizeValue(b, ref d);
                break;
            case SectionTag.Int32BlockSection:
                Identifier = new IdentifierValue(b, ref d);
                break;
            case SectionTag.Int32ChunkSection:
                Checksum = new Int32Chunk(b, ref d);
                break;
        }
        return this;
    }

    public RecordReader()
    {
    }

    internal class FlagSection
    {
        internal const int ByteCount = 1;
        private FlagValue _value;

        internal FlagValue Value { get => _value; set => _value = value; }

        internal FlagSection(byte[] b, ref int d)
        {
            // The enum cast does not check the byte, so a value other than 0 or 1 becomes an
            // unnamed FlagValue instead of failing.
            Value = (FlagValue)b[d];
            d += 1;
        }

        internal enum FlagValue : byte
        {
            Off = 0,
            On = 1
        }
    }

    internal class ShortValue
    {
        internal const int ByteCount = 2;
        private short _value;

        internal short Value { get => _value; set => _value = value; }

        internal ShortValue(byte[] b, ref int d)
        {
            Value = ms.cdl(b, d);
            d += 2;
        }
    }

    internal class KindSection
    {
        internal const int ByteCount = 1;
        private KindValue _kind;

        internal KindValue Kind { get => _kind; set => _kind = value; }

        internal KindSection(byte[] b, ref int d)
        {
            // As with FlagValue, a byte above 2 passes the cast unchecked.
            Kind = (KindValue)b[d];
            d += 1;
        }

        internal enum KindValue : byte
        {
            Zero = 0,
            One = 1,
            Two = 2
        }
    }

    internal class SizeValue
    {
        internal const int ByteCount = 4;
        private int _value;

        internal int Value { get => _value; set => _value = value; }

        internal SizeValue(byte[] b, ref int d)
        {
            // The value is read at the current offset and d moves four bytes on. From a body start
            // of 21, the caller's d ends at 25, one past the section.
            Value = mc.cco(b, d);
            d += 4;
        }
    }

    internal class IdentifierValue
    {
        internal const int ByteCount = 4;
        private int _value;

        internal int Value { get => _value; set => _value = value; }

        internal IdentifierValue(byte[] b, ref int d)
        {
            Value = mc.cco(b, d);
            d += 4;
        }
    }

    internal class Int32Chunk
    {
        internal const int ByteCount = 4;
        private int _value;

        internal int Value { get => _value; set => _value = value; }

        internal Int32Chunk(byte[] b, ref int d)
        {
            Value = mc.cco(b, d);
            d += 4;
        }
    }

    internal enum SectionTag : byte
    {
        None = 0,
        Flag = 1,
        ShortSection = 2,
        KindMarker = 3,
        Int32ReaderSection = 4,
        Int32BlockSection = 5,
        Int32ChunkSection = 6
    }
}
