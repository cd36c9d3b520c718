using System;
using System.Text;
using System.Text.RegularExpressions;

internal class Packet
{
    private const int TextSize = 12;

    private const int TypeSize = 1;

    private const int LengthSize = 4;

    private string text = string.Empty;

    private PacketType type;

    private int length;

    private FlagField flag;

    private IndexField index;

    private ModeField mode;

    private OffsetField offset;

    private SizeField size;

    private TotalField total;

    internal string Text
    {
        get { return this.text; }
        private set { this.text = value; }
    }

    internal PacketType Type
    {
        get { return this.type; }
        set { this.type = value; }
    }

    internal int Length
    {
        get { return this.length; }
        set { this.length = value; }
    }

    internal FlagField Flag
    {
        get { return this.flag; }
        set { this.flag = value; }
    }

    internal IndexField Index
    {
        get { return this.index; }
        set { this.index = value; }
    }

    internal ModeField Mode
    {
        get { return this.mode; }
        set { this.mode = value; }
    }

    internal OffsetField Offset
    {
        get { return this.offset; }
        set { this.offset = value; }
    }

    internal SizeField Size
    {
        get { return this.size; }
        set { this.size = value; }
    }

    internal TotalField Total
    {
        get { return this.total; }
        set { this.total = value; }
    }

    internal Packet Decode(byte[] bytes)
    {
        // The first 4 bytes are a prefix this method skips. The text starts at 4, the type at 16,
        // the length at 17 and the value at 21.
        int position = 4;
        // Trailing NUL padding is trimmed before escape sequences are turned into characters. A
        // malformed escape makes Regex.Unescape throw.
        this.Text = Regex.Unescape(Encoding.ASCII.GetString(bytes, position, TextSize).TrimEnd(new char[1]));
        position += TextSize;
        this.Type = (PacketType)bytes[position];
        position += TypeSize;
        // Length is stored as read. The switch below does not use it to size or check the value.
        this.Length = BitConverter.ToInt32(bytes, position);
        position += LengthSize;
        // Only the field matching Type is assigned. Fields set by earlier Decode calls on this
        // instance are not cleared, and an unlisted type sets none.
        switch (this.Type)
        {
            case PacketType.Alpha:
                this.Flag = new FlagField(bytes, ref position);
                break;
            case PacketType.Beta:
                this.Index = new IndexField(bytes, ref position);
                break;
            case PacketType.Gamma:
                this.Mode = new ModeField(bytes, ref position);
                break;
            case PacketType.Delta:
                this.Offset = new OffsetField(bytes, ref position);
                break;
            case PacketType.Epsilon:
                this.Size = new SizeField(bytes, ref position);
                break;
            case PacketType.Zeta:
                this.Total = new TotalField(bytes, ref position);
                break;
        }
        // Returns this same instance, now holding the decoded values.
        return this;
    }

    internal class FlagField
    {
        internal const int DefaultValue = 1;

        private FlagState value;

        internal FlagState Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Reads one byte and moves offset past it. A byte other than 0 or 1 is kept as an
        /// undefined FlagState without error.
        /// </summary>
        internal FlagField(byte[] bytes, ref int offset)
        {
            this.Value = (FlagState)bytes[offset];
            offset++;
        }

        internal enum FlagState : byte
        {
            Set = 1,
            Clear = 0,
        }
    }

    internal class IndexField
    {
        internal const int ShortSize = 2;

        private short value;

        internal short Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// BitConverter reads in the host's byte order. It throws if bytes ends before offset + 2.
        /// </summary>
        internal IndexField(byte[] bytes, ref int offset)
        {
            this.Value = BitConverter.ToInt16(bytes, offset);
            offset += ShortSize;
        }
    }

    internal class ModeField
    {
        internal const int ModeSize = 1;

        private ModeType mode;

        internal ModeType Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        /// <summary>
        /// Any byte value is accepted, including ones not named in ModeType.
        /// </summary>
        internal ModeField(byte[] bytes, ref int offset)
        {
            this.Mode = (ModeType)bytes[offset];
            offset += ModeSize;
        }

        internal enum ModeType : byte
        {
            Off = 0,
            Standard = 1,
            Extended = 2,
        }
    }

    internal class OffsetField
    {
        internal const int IntSize = 4;

        private int value;

        internal int Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Moves offset past the 4 bytes read. It throws if fewer than 4 remain.
        /// </summary>
        internal OffsetField(byte[] bytes, ref int offset)
        {
            this.Value = BitConverter.ToInt32(bytes, offset);
            offset += IntSize;
        }
    }

    internal class SizeField
    {
        internal const int IntSize = 4;

        private int value;

        internal int Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        internal SizeField(byte[] bytes, ref int offset)
        {
            this.Value = BitConverter.ToInt32(bytes, offset);
            offset += IntSize;
        }
    }

    internal class TotalField
    {
        internal const int IntSize = 4;

        private int value;

        internal int Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        internal TotalField(byte[] bytes, ref int offset)
        {
            this.Value = BitConverter.ToInt32(bytes, offset);
            offset += IntSize;
        }
    }

    internal enum PacketType : byte
    {
        Unknown = 0,
        Alpha = 1,
        Beta = 2,
        Gamma = 3,
        Delta = 4,
        Epsilon = 5,
        Zeta = 6,
    }
}
