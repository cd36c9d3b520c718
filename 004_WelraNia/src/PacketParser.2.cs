/*
 * Reads a fixed-layout binary record from a byte array into one reusable parser object. Parse
 * skips four leading bytes, then reads a 12-character text field, a one-byte record kind and a
 * 32-bit length. It then hands a shared offset, passed by reference, to the nested field class
 * that matches the kind. Each field constructor reads its value at that offset and moves it past
 * the bytes it consumed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

internal class PacketParser
{
  /// <summary>
  /// The text field is always 12 bytes, padded when the text is shorter.
  /// </summary>
  private const int TextLength = 12;

  private const int KindSize = 1;

  private const int LengthSize = 4;

  /// <summary>
  /// Fills this instance's properties from b and returns the same instance, so calls can be
  /// chained.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal PacketParser Parse(byte[] b)
  {
    // Reading starts at offset 4, so the text occupies bytes 4 through 15.
    int d = 4;
    // TrimEnd with a one-element char array removes trailing NUL padding, and Trim then strips
    // whitespace; for example "ABC" followed by nine NUL bytes becomes "ABC".
    Text = Encoding.ASCII.GetString(b, d, TextLength).TrimEnd(new char[1]).Trim();
    d += TextLength;
    // The kind byte is at offset 16. A value outside the enum is still cast and stored, and it
    // then matches no case below.
    Kind = (RecordKind)b[d];
    d++;
    // Bytes 17 to 20 are read in the machine's byte order, because BitConverter follows the
    // platform's endianness.
    Length = BitConverter.ToInt32(b, d);
    d += LengthSize;
    // The payload starts at offset 21. For None or an unknown kind, no field is read. No field
    // property is cleared, so a reused instance keeps any payload objects set by an earlier call.
    switch (Kind)
    {
      case RecordKind.Alpha:
        Flags = new FlagsField(b, ref d);
        break;
      case RecordKind.Beta:
        Version = new VersionField(b, ref d);
        break;
      case RecordKind.Gamma:
        Mode = new ModeField(b, ref d);
        break;
      case RecordKind.Delta:
        // This reads a single 32-bit integer, not a sequence.
        Items = new IntListField(b, ref d);
        break;
      case RecordKind.Epsilon:
        Value = new IntField(b, ref d);
        break;
      case RecordKind.Zeta:
        Offset = new OffsetField(b, ref d);
        break;
    }

    return this;
  }

  private string _text = string.Empty;

  private int _length;

  private RecordKind _kind;

  private FlagsField _flags;

  private VersionField _version;

  private ModeField _mode;

  private IntListField _items;

  private IntField _value;

  private OffsetField _offset;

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

  internal int Length
  {
    get
    {
      return _length;
    }

    set
    {
      _length = value;
    }
  }

  internal FlagsField Flags
  {
    get
    {
      return _flags;
    }

    set
    {
      _flags = value;
    }
  }

  internal VersionField Version
  {
    get
    {
      return _version;
    }

    set
    {
      _version = value;
    }
  }

  internal ModeField Mode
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

  internal IntListField Items
  {
    get
    {
      return _items;
    }

    set
    {
      _items = value;
    }
  }

  internal IntField Value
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

  internal enum RecordKind : byte
  {
    None = 0,

    Alpha = 1,

    Beta = 2,

    Gamma = 3,

    Delta = 4,

    Epsilon = 5,

    Zeta = 6,
  }

  internal class FlagsField
  {
    internal enum ToggleState : byte
    {
      Enabled = 1,

      Disabled = 0,
    }

    private PacketParser.FlagsField.ToggleState _flag;

    internal PacketParser.FlagsField.ToggleState Flag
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

    internal const int FlagsCount = 1;

    internal FlagsField(byte[] b, ref int d)
    {
      // The byte is cast without a range check, so values other than 0 and 1 are stored as they
      // are.
      this.Flag = (PacketParser.FlagsField.ToggleState)b[d];
      d = d + 1;
    }
  }

  internal class VersionField
  {
    private short _code;

    internal short Code
    {
      get
      {
        return _code;
      }

      set
      {
        _code = value;
      }
    }

    internal const int VersionSize = 2;

    internal VersionField(byte[] b, ref int d)
    {
      // For a Beta record, this reads bytes 21 and 22, and d ends at 23.
      this.Code = BitConverter.ToInt16(b, d);
      d = d + 2;
    }
  }

  internal class ModeField
  {
    internal enum ModeKind : byte
    {
      Unset = 0,

      Standard = 1,

      Extended = 2,
    }

    private PacketParser.ModeField.ModeKind _modeValue;

    internal PacketParser.ModeField.ModeKind ModeValue
    {
      get
      {
        return _modeValue;
      }

      set
      {
        _modeValue = value;
      }
    }

    internal const int ModeSize = 1;

    internal ModeField(byte[] b, ref int d)
    {
      this.ModeValue = (PacketParser.ModeField.ModeKind)b[d];
      d = d + 1;
    }
  }

  internal class IntListField
  {
    private int _items;

    internal int Items
    {
      get
      {
        return _items;
      }

      set
      {
        _items = value;
      }
    }

    internal const int IntListWidth = 4;

    internal IntListField(byte[] b, ref int d)
    {
      this.Items = BitConverter.ToInt32(b, d);
      d = d + 4;
    }
  }

  internal class IntField
  {
    private int _number;

    internal int Number
    {
      get
      {
        return _number;
      }

      set
      {
        _number = value;
      }
    }

    internal const int IntWidth = 4;

    internal IntField(byte[] b, ref int d)
    {
      this.Number = BitConverter.ToInt32(b, d);
      d = d + 4;
    }
  }

  internal class OffsetField
  {
    private int _offsetValue;

    internal int OffsetValue
    {
      get
      {
        return _offsetValue;
      }

      set
      {
        _offsetValue = value;
      }
    }

    internal const int OffsetWidth = 4;

    internal OffsetField(byte[] b, ref int d)
    {
      this.OffsetValue = BitConverter.ToInt32(b, d);
      d = d + 4;
    }
  }
}
