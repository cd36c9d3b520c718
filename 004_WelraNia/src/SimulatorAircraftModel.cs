/*
 * Builds outgoing packets of two kinds, text and status, as byte arrays. Each encoder asks
 * PacketHeader.Create for a buffer of its fixed total length, along with a write offset. It then
 * copies its fields in order at that offset, advancing the offset as it goes. The name always gets
 * a 12-byte slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

internal class TextPayload
{
  private const PacketKind PayloadKind = PacketKind.Text;

  private const int NameLength = 12;

  private const int ChecksumSize = 1;

  /// <summary>
  /// 13 is the 12-byte name plus the 1-byte checksum.
  /// </summary>
  private const int TotalLength = 13;

  private readonly string _source;

  internal string Source
  {
    get
    {
      return _source;
    }
  }

  private byte _checksum;

  internal byte Checksum
  {
    get
    {
      return _checksum;
    }

    set
    {
      _checksum = value;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal TextPayload(string b)
  {
    _source = b;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal byte[] Encode()
  {
    int b = 0;
    byte[] d = PacketHeader.Create(PayloadKind, TotalLength, ref b);
    // Source must encode to at most 12 ASCII bytes. A longer name spills into the checksum slot,
    // and CopyTo throws if it would pass the end of the array.
    Encoding.ASCII.GetBytes(Source).CopyTo(d, b);
    b += NameLength;
    d[b] = Checksum;
    b++;
    return d;
  }
}

internal class StatusPayload
{
  private const PacketKind PayloadKind = PacketKind.Status;

  private const int NameLength = 12;

  private const int TagSize = 2;

  private const int FlagCount = 17;

  private const int BufferSize = 6;

  private const int ReadySize = 1;

  /// <summary>
  /// 38 is 12 for the name, 2 for Tag and Flag (TagSize), 17 flag bytes, 6 buffer bytes and 1 ready
  /// byte.
  /// </summary>
  private const int TotalLength = 38;

  private readonly string _source;

  internal string Source
  {
    get
    {
      return _source;
    }
  }

  private byte _tag;

  internal byte Tag
  {
    get
    {
      return _tag;
    }

    set
    {
      _tag = value;
    }
  }

  private byte _flag;

  internal byte Flag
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

  private bool[] _flags = new bool[FlagCount];

  internal bool[] Flags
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

  private byte[] _buffer = new byte[BufferSize];

  internal byte[] Buffer
  {
    get
    {
      return _buffer;
    }

    set
    {
      _buffer = value;
    }
  }

  private bool _ready;

  internal bool Ready
  {
    get
    {
      return _ready;
    }

    set
    {
      _ready = value;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal StatusPayload(string b)
  {
    _source = b;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal byte[] Serialize()
  {
    int b = 0;
    byte[] d = PacketHeader.Create(PayloadKind, TotalLength, ref b);
    Encoding.ASCII.GetBytes(Source).CopyTo(d, b);
    b += NameLength;
    d[b] = Tag;
    b++;
    d[b] = Flag;
    b++;
    // Both loops use the constants, not the array lengths. An array assigned through Flags or
    // Buffer must therefore hold at least 17 and 6 elements. Each flag becomes byte 1 or 0.
    for (int e = 0; e < FlagCount; e++)
    {
      d[b + e] = Flags[e] ? (byte)1 : (byte)0;
    }

    b += FlagCount;
    for (int i = 0; i < BufferSize; i++)
    {
      d[b + i] = Buffer[i];
    }

    b += BufferSize;
    d[b] = Ready ? (byte)1 : (byte)0;
    b++;
    return d;
  }

  /// <summary>
  /// Unlike Serialize, this uses the array's actual length, so it sets every element of a replaced
  /// array.
  /// </summary>
  internal void SetFlags(bool b)
  {
    for (int d = 0; d < Flags.Length; d++)
    {
      Flags[d] = b;
    }
  }

  internal void FillBuffer(byte b)
  {
    for (int d = 0; d < Buffer.Length; d++)
    {
      Buffer[d] = b;
    }
  }
}
