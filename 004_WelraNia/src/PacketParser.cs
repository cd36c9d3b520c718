using System;
using System.Linq;

internal class PacketParser
{
  private const int LabelLength = 12;

  private const int KindLength = 1;

  private const int PositionLength = 4;

  internal enum ElementKind : byte
  {
    None = 0,
    Flag = 1,
    Short = 2,
    Mode = 3,
    Int = 4,
    Length = 5,
    Tail = 6
  }

  internal string Label { get; private set; } = string.Empty;

  internal ElementKind Kind { get; set; }

  internal int Position { get; set; }

  internal FlagField Flag { get; set; }

  internal ShortField Short { get; set; }

  internal ModeField Mode { get; set; }

  internal IntField Size { get; set; }

  internal LengthField Length { get; set; }

  internal CountField Count { get; set; }

  internal PacketParser Parse(byte[] b)
  {
    // The first four bytes are skipped. The label starts at offset 4, so the kind is at 16, the
    // position at 17 to 20 and the value at 21.
    var i = 4;
    // The label is a fixed 12 bytes cut at the first NUL, so "GEAR\0\0..." gives "GEAR". With no
    // NUL, all 12 characters are kept.
    this.Label = TcpEncoding.GetString(b, i, LabelLength).Split(new char[1]).First();
    i += LabelLength;
    this.Kind = (ElementKind)b[i];
    i += KindLength;
    this.Position = NstpPacketUtilities.ToBigEndianInt32(b, i);
    i += PositionLength;

    // Only the field matching Kind is assigned and the others are not cleared, so a reused parser
    // keeps values from earlier messages. None and unknown kinds read no value.
    switch (this.Kind)
    {
      case ElementKind.Flag: this.Flag = new FlagField(b, ref i); break;
      case ElementKind.Short: this.Short = new ShortField(b, ref i); break;
      case ElementKind.Mode: this.Mode = new ModeField(b, ref i); break;
      case ElementKind.Int: this.Size = new IntField(b, ref i); break;
      case ElementKind.Length: this.Length = new LengthField(b, ref i); break;
      case ElementKind.Tail: this.Count = new CountField(b, ref i); break;
    }

    return this;
  }

  internal class FlagField
  {
    internal const int FieldSize = 1;

    private FlagState _state;

    internal FlagState State
    {
      get => this._state;
      set => this._state = value;
    }

    internal FlagField(byte[] b, ref int d)
    {
      // The byte is cast without a range check, so values other than 0 and 1 give an unnamed
      // state.
      this.State = (FlagState)b[d];
      d = d + 1;
    }

    internal enum FlagState : byte
    {
      Set = 1,
      Clear = 0,
    }
  }

  internal class ShortField
  {
    internal const int FieldSize = 2;

    private short _value;

    internal short Value
    {
      get => this._value;
      set => this._value = value;
    }

    internal ShortField(byte[] b, ref int d)
    {
      // Uses the machine's byte order, unlike the big-endian four-byte fields.
      this.Value = BitConverter.ToInt16(b, d);
      d = d + 2;
    }
  }

  internal class ModeField
  {
    internal const int FieldSize = 1;

    private ModeKind _mode;

    internal ModeKind Mode
    {
      get => this._mode;
      set => this._mode = value;
    }

    internal ModeField(byte[] b, ref int d)
    {
      this.Mode = (ModeKind)b[d];
      d = d + 1;
    }

    internal enum ModeKind : byte
    {
      Low = 0,
      Mid = 1,
      High = 2,
    }
  }

  internal class IntField
  {
    internal const int FieldSize = 4;

    private int _value;

    internal int Value
    {
      get => this._value;
      set => this._value = value;
    }

    internal IntField(byte[] b, ref int d)
    {
      this.Value = NstpPacketUtilities.ToBigEndianInt32(b, d);
      d = d + 4;
    }
  }

  internal class LengthField
  {
    internal const int FieldSize = 4;

    private int _length;

    internal int Length
    {
      get => this._length;
      set => this._length = value;
    }

    internal LengthField(byte[] b, ref int d)
    {
      this.Length = NstpPacketUtilities.ToBigEndianInt32(b, d);
      d = d + 4;
    }
  }

  internal class CountField
  {
    internal const int FieldSize = 4;

    private int _count;

    internal int Count
    {
      get => this._count;
      set => this._count = value;
    }

    internal CountField(byte[] b, ref int d)
    {
      this.Count = NstpPacketUtilities.ToBigEndianInt32(b, d);
      d = d + 4;
    }
  }
}
