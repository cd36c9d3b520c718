internal class MessageHeader {
	private const int NameLength = 12;

	private const int TypeLength = 1;

	private const int IdLength = 4;

	private MessageKind _type;

	private int _id;

	private ModeField _mode;

	private FlagsField _flags;

	private KindField _kind;

	private CountField _count;

	private OffsetField _offset;

	private LengthField _length;

	private string _name = string.Empty;

	internal string Name {
		get {
			return _name;
		}
		private set {
			_name = value;
		}
	}

	internal MessageKind Type {
		get {
			return _type;
		}
		set {
			_type = value;
		}
	}

	internal int Id {
		get {
			return _id;
		}
		set {
			_id = value;
		}
	}

	internal ModeField Mode {
		get {
			return _mode;
		}
		set {
			_mode = value;
		}
	}

	internal FlagsField Flags {
		get {
			return _flags;
		}
		set {
			_flags = value;
		}
	}

	internal KindField Kind {
		get {
			return _kind;
		}
		set {
			_kind = value;
		}
	}

	internal CountField Count {
		get {
			return _count;
		}
		set {
			_count = value;
		}
	}

	internal OffsetField Offset {
		get {
			return _offset;
		}
		set {
			_offset = value;
		}
	}

	internal LengthField Length {
		get {
			return _length;
		}
		set {
			_length = value;
		}
	}

	/// <summary>
	/// Fills this instance from data and returns it, so the call can be chained. Nothing checks the
	/// length of data, so a short array throws IndexOutOfRangeException at the first missing byte.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal MessageHeader Parse(byte[] data) {
		// Reading starts at byte 4, so the first four bytes of data are never looked at here.
		int offset = 4;
		Name = Helpers.bb.bab(nq.cuf(np.cue(Helpers.ay.atl(), data, offset, Module1.rq<int>(1249319951)), new char[1]));
		offset += Module1.rk<int>(-1425284365);
		// The cast does not check the byte. A value outside MessageKind is kept as it is and
		// matches no case below.
		Type = (MessageKind)data[offset];
		offset++;
		Id = ng.ctn(data, offset);
		offset += 4;
		// Only the field that belongs to Type is assigned. The other five keep what they held
		// before, which is null on a new instance. None and unknown types read nothing more.
		switch (Type) {
			case MessageKind.Open:
				Mode = new ModeField(data, ref offset);
				break;
			case MessageKind.Close:
				Flags = new FlagsField(data, ref offset);
				break;
			case MessageKind.Read:
				Kind = new KindField(data, ref offset);
				break;
			case MessageKind.Write:
				Count = new CountField(data, ref offset);
				break;
			case MessageKind.Flush:
				Offset = new OffsetField(data, ref offset);
				break;
			case MessageKind.Seek:
				Length = new LengthField(data, ref offset);
				break;
		}
		return this;
	}

	internal class ModeField {
		internal enum ModeValue : byte {
			Enabled = 1,
			Disabled = 0
		}

		internal const int Size = 1;

		private ModeValue _value;

		internal ModeValue Value {
			get {
				return _value;
			}
			set {
				_value = value;
			}
		}

		/// <summary>
		/// Reads its value at offset and moves offset past Size, so a caller can go on reading
		/// after it.
		/// </summary>
		internal ModeField(byte[] data, ref int offset) {
			// Casting accepts any byte, not only 0 or 1.
			Value = (ModeValue)data[offset];
			offset += Size;
		}
	}

	internal class FlagsField {
		internal const int Size = 2;

		private short _value;

		internal short Value {
			get {
				return _value;
			}
			set {
				_value = value;
			}
		}

		internal FlagsField(byte[] data, ref int offset) {
			Value = nu.cuj(data, offset);
			offset += Size;
		}
	}

	internal class KindField {
		internal enum KindValue : byte {
			None = 0,
			One = 1,
			Two = 2
		}

		internal const int Size = 1;

		private KindValue _value;

		internal KindValue Value {
			get {
				return _value;
			}
			set {
				_value = value;
			}
		}

		internal KindField(byte[] data, ref int offset) {
			Value = (KindValue)data[offset];
			offset += Size;
		}
	}

	internal class CountField {
		internal const int Size = 4;

		private int _value;

		internal int Value {
			get {
				return _value;
			}
			set {
				_value = value;
			}
		}

		internal CountField(byte[] data, ref int offset) {
			Value = ng.ctn(data, offset);
			offset += Size;
		}
	}

	internal class OffsetField {
		internal const int Size = 4;

		private int _value;

		internal int Value {
			get {
				return _value;
			}
			set {
				_value = value;
			}
		}

		internal OffsetField(byte[] data, ref int offset) {
			Value = ng.ctn(data, offset);
			offset += Size;
		}
	}

	internal class LengthField {
		internal const int Size = 4;

		private int _value;

		internal int Value {
			get {
				return _value;
			}
			set {
				_value = value;
			}
		}

		internal LengthField(byte[] data, ref int offset) {
			Value = ng.ctn(data, offset);
			offset += Size;
		}
	}

	internal enum MessageKind : byte {
		None = 0,
		Open = 1,
		Close = 2,
		Read = 3,
		Write = 4,
		Flush = 5,
		Seek = 6
	}
}
