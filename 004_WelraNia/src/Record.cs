/// <summary>
/// Reads one record out of a byte buffer. A cursor starts at offset 4, passes a title and then a
/// one-byte kind and a four-byte length, and reaches a payload whose type is picked by the kind.
/// Each nested field class reads its value at the cursor in its constructor and moves the cursor
/// forward by its own width: 1 byte for the boolean and choice fields, 2 for short, and 4 for int,
/// counter and offset. Deserialize fills this instance and returns it. Only the payload property
/// that matches Kind is assigned.
/// </summary>
internal class Record {
	private const int TitleSize = 12;

	private const int KindSize = 1;

	private const int LengthSize = 4;

	private Record.RecordKind kind;

	private int length;

	private Record.BooleanField flag;

	private Record.ShortField shortValue;

	private Record.EnumField choice;

	private Record.IntField number;

	private Record.CounterField counter;

	private Record.OffsetField offset;

	private string title = string.Empty;

	internal Record.RecordKind Kind
	{
		get
		{
			return kind;
		}
		set
		{
			kind = value;
		}
	}

	internal int Length
	{
		get
		{
			return length;
		}
		set
		{
			length = value;
		}
	}

	internal Record.BooleanField Flag
	{
		get
		{
			return flag;
		}
		set
		{
			flag = value;
		}
	}

	internal Record.ShortField Short
	{
		get
		{
			return shortValue;
		}
		set
		{
			shortValue = value;
		}
	}

	internal Record.EnumField Choice
	{
		get
		{
			return choice;
		}
		set
		{
			choice = value;
		}
	}

	internal Record.IntField Number
	{
		get
		{
			return number;
		}
		set
		{
			number = value;
		}
	}

	internal Record.CounterField Counter
	{
		get
		{
			return counter;
		}
		set
		{
			counter = value;
		}
	}

	internal Record.OffsetField Offset
	{
		get
		{
			return offset;
		}
		set
		{
			offset = value;
		}
	}

	internal string Title
	{
		get
		{
			return title;
		}
		private set
		{
			title = value;
		}
	}

	internal Record Deserialize(byte[] b)
	{
		// Parsing starts at offset 4, so the bytes before that are skipped here.
		int d = 4;
		// The title segment is read from d with a length given by the Module1 call. Title has a
		// private setter, so among the shown code only Deserialize assigns it.
		Title = Strings.azi(StringDecoder.csw(ByteSegmentReader.csv(Encodings.asv(), b, d, Module1.qu<int>(1747435945)), new char[1]));
		d += Module1.rg<int>(748150485);
		// The byte is cast with no range check. A value outside 0 to 6 matches no case below, so
		// no payload is read.
		Kind = (RecordKind)b[d];
		d++;
		// Length is kept as read. The payload position comes from d, not from this value.
		Length = IntReader.cse(b, d);
		d += 4;
		// The Empty kind and any unknown kind read nothing. Payload properties for the other kinds
		// keep whatever they held before.
		switch (Kind)
		{
		case RecordKind.Boolean:
			Flag = EntryReader.csn(b, ref d);
			break;
		case RecordKind.Short:
			Short = EntryReader.cso(b, ref d);
			break;
		case RecordKind.Choice:
			Choice = EntryReader.csp(b, ref d);
			break;
		case RecordKind.Number:
			Number = EntryReader.csq(b, ref d);
			break;
		case RecordKind.Counter:
			Counter = EntryReader.csr(b, ref d);
			break;
		case RecordKind.Offset:
			Offset = EntryReader.css(b, ref d);
			break;
		}
		return this;
	}

	internal enum RecordKind : byte
	{
		Empty = 0,
		Boolean = 1,
		Short = 2,
		Choice = 3,
		Number = 4,
		Counter = 5,
		Offset = 6
	}

	internal class BooleanField
	{
		internal const int Version = 1;

		private Record.BooleanField.BooleanValue value;

		internal Record.BooleanField.BooleanValue Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		internal BooleanField(byte[] b, ref int d)
		{
			// Any byte is accepted here. A 2 becomes an undefined BooleanValue rather than an
			// error.
			Value = (BooleanValue)b[d];
			d = d + 1;
		}

		internal enum BooleanValue : byte
		{
			True = 1,
			False = 0
		}
	}

	internal class ShortField
	{
		internal const int Width = 2;

		private short value;

		internal short Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		internal ShortField(byte[] b, ref int d)
		{
			Value = nq.cta(b, d);
			// The step of 2 matches Width. For example, a d of 20 on entry leaves d at 22.
			d = d + 2;
		}
	}

	internal class EnumField
	{
		internal const int Revision = 1;

		private Record.EnumField.ChoiceValue selected;

		internal Record.EnumField.ChoiceValue Selected
		{
			get
			{
				return selected;
			}
			set
			{
				selected = value;
			}
		}

		internal EnumField(byte[] b, ref int d)
		{
			Selected = (ChoiceValue)b[d];
			d = d + 1;
		}

		internal enum ChoiceValue : byte
		{
			Alpha = 0,
			Beta = 1,
			Gamma = 2
		}
	}

	internal class IntField
	{
		internal const int Size = 4;

		private int value;

		internal int Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		internal IntField(byte[] b, ref int d)
		{
			Value = IntReader.cse(b, d);
			// The step of 4 matches Size. For example, a d of 20 leaves d at 24, and the counter
			// and offset fields follow the same layout.
			d = d + 4;
		}
	}

	internal class CounterField
	{
		internal const int Span = 4;

		private int value;

		internal int Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		internal CounterField(byte[] b, ref int d)
		{
			Value = IntReader.cse(b, d);
			d = d + 4;
		}
	}

	internal class OffsetField
	{
		internal const int Stride = 4;

		private int value;

		internal int Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		internal OffsetField(byte[] b, ref int d)
		{
			Value = IntReader.cse(b, d);
			d = d + 4;
		}
	}
}
