/*
 * Parses a byte array into a reused decoder instance. Decode skips 4 leading bytes, reads a
 * 12-byte text, then loops over tagged fields. Each field has a 1-byte kind and a 4-byte counter,
 * followed by a value read by the nested class for that kind. Every nested constructor advances
 * the one shared offset by ref, so fields are read strictly in sequence. A repeated kind replaces
 * the earlier record, and Decode returns the same instance it was called on.
 */
using System;
using System.Text;

internal class PayloadDecoder
{
    private const int TextSize = 12;

    private const int KindSize = 1;

    private const int CounterSize = 4;

    private FieldKind _kind;

    private int _counter;

    private FlagRecord _flag;

    private ShortField _short;

    private ModeRecord _mode;

    private IntField _intValue;

    private CountField _countValue;

    private OffsetField _offset;

    private string _text = string.Empty;

    internal string Text
	{
		get
		{
			return _text;
		}
		private set
		{
			_text = value;
		}
	}

	internal FieldKind Kind
	{
		get
		{
			return _kind;
		}
		set
		{
			_kind = value;
		}
	}

	internal int Counter
	{
		get
		{
			return _counter;
		}
		set
		{
			_counter = value;
		}
	}

	internal FlagRecord Flag
	{
		get
		{
			return _flag;
		}
		set
		{
			_flag = value;
		}
	}

	internal ShortField Short
	{
		get
		{
			return _short;
		}
		set
		{
			_short = value;
		}
	}

	internal ModeRecord Mode
	{
		get
		{
			return _mode;
		}
		set
		{
			_mode = value;
		}
	}

	internal IntField IntValue
	{
		get
		{
			return _intValue;
		}
		set
		{
			_intValue = value;
		}
	}

	internal CountField CountValue
	{
		get
		{
			return _countValue;
		}
		set
		{
			_countValue = value;
		}
	}

	internal OffsetField Offset
	{
		get
		{
			return _offset;
		}
		set
		{
			_offset = value;
		}
	}

	/// <summary>
	/// Example: from offset 16, bytes [2][4 counter bytes][2 value bytes] leave the offset at 23. A
	/// following [0][4 counter bytes] then ends the loop.
	/// </summary>
	internal PayloadDecoder Decode(byte[] data)
    {
        // The first 4 bytes are skipped and never read here.
        int offset = 4;

        // new char[1] holds a single '\0', so only NUL padding is trimmed from both ends; spaces
        // are kept.
        Text = Encoding.UTF8.GetString(data, offset, TextSize).Trim(new char[1]);

        offset += TextSize;

        // The loop leaves only through the default case, so the data must end with a kind byte
        // outside 1..6 plus 4 counter bytes. Otherwise indexing or BitConverter throws once the
        // offset passes the end.
        while (true)
        {
            Kind = (FieldKind)data[offset];

            offset++;

            // The counter is read before the kind is checked, so the terminating entry also needs
            // its 4 bytes. Counter keeps the terminator's value, and the integer is read in the
            // machine's byte order.
            Counter = BitConverter.ToInt32(data, offset);

            offset += 4;

            switch (Kind)
            {
                case FieldKind.Flag:

                    // If the same kind appears again, it overwrites this record, so only the last
                    // occurrence survives.
                    Flag = new FlagRecord(data, ref offset);

                    break;

                case FieldKind.Short:

                    Short = new ShortField(data, ref offset);

                    break;

                case FieldKind.Mode:

                    Mode = new ModeRecord(data, ref offset);

                    break;

                case FieldKind.Int:

                    IntValue = new IntField(data, ref offset);

                    break;

                case FieldKind.Count:

                    CountValue = new CountField(data, ref offset);

                    break;

                case FieldKind.Offset:

                    Offset = new OffsetField(data, ref offset);

                    break;

                default:

                    return this;
            }
        }
    }

    /// <summary>
    /// Holds one byte interpreted as a ToggleState.
    /// </summary>
    internal class FlagRecord
    {
        internal enum ToggleState : byte
        {
            On = 1,

            Off = 0
        }

        internal const int ByteSize = 1;

        private ToggleState _state;

        internal ToggleState State
		{
			get
			{
				return _state;
			}
			set
			{
				_state = value;
			}
		}

		internal FlagRecord(byte[] data, ref int offset)
        {
            // The byte is cast without checking, so values other than 0 and 1 produce an unnamed
            // ToggleState.
            State = (ToggleState)data[offset];

            offset++;
        }
    }

    internal class ShortField
    {
        internal const int ByteSize = 2;

        private short _value;

        internal short Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		/// <summary>
		/// Reads 2 bytes in the machine's byte order; the advance matches ByteSize.
		/// </summary>
		internal ShortField(byte[] data, ref int offset)
        {
            Value = BitConverter.ToInt16(data, offset);

            offset += 2;
        }
    }

    internal class ModeRecord
    {
        internal enum RecordKind : byte
        {
            None = 0,

            Extended = 1,

            Compact = 2
        }

        internal const int ByteSize = 1;

        private RecordKind _kind;

        internal RecordKind Kind
		{
			get
			{
				return _kind;
			}
			set
			{
				_kind = value;
			}
		}

		internal ModeRecord(byte[] data, ref int offset)
        {
            // The byte is cast without checking, so any value above 2 gives an unnamed RecordKind.
            Kind = (RecordKind)data[offset];

            offset++;
        }
    }

    internal class IntField
    {
        internal const int ByteSize = 4;

        private int _value;

        internal int Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		internal IntField(byte[] data, ref int offset)
        {
            // Reads 4 bytes and advances by ByteSize; CountField and OffsetField read their values
            // the same way.
            Value = BitConverter.ToInt32(data, offset);

            offset += 4;
        }
    }

    internal class CountField
    {
        internal const int ByteSize = 4;

        private int _value;

        internal int Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		internal CountField(byte[] data, ref int offset)
        {
            Value = BitConverter.ToInt32(data, offset);

            offset += 4;
        }
    }

    internal class OffsetField
    {
        internal const int ByteSize = 4;

        private int _value;

        internal int Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		internal OffsetField(byte[] data, ref int offset)
        {
            Value = BitConverter.ToInt32(data, offset);

            offset += 4;
        }
    }

    /// <summary>
    /// Empty and every value above 6 fall to the default case in Decode and end parsing.
    /// </summary>
    internal enum FieldKind : byte
    {
        Empty = 0,

        Flag = 1,

        Short = 2,

        Mode = 3,

        Int = 4,

        Count = 5,

        Offset = 6
    }
}
