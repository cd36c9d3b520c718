using System;
using System.Text;

/// <summary>
/// ソケット通信で受信するメッセージを表します。
/// </summary>
internal class WireMessage
{
    private const int TextSize = 12;

    private const int KindSize = 1;

    private const int LengthSize = 4;

    /// <summary>
    /// メッセージのテキスト
    /// <para>12バイト</para>
    /// </summary>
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

    private string _text = string.Empty;

    /// <summary>
    /// メッセージの種類
    /// <para>1バイト</para>
    /// </summary>
    internal MessageKind Kind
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

    private MessageKind _kind;

    /// <summary>
    /// ペイロードの長さ
    /// <para>Int32</para>
    /// </summary>
    internal int PayloadLength
    {
        get
        {
            return _payloadLength;
        }

        set
        {
            _payloadLength = value;
        }
    }

    private int _payloadLength;

    internal FlagField Flag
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

    private FlagField _flag;

    internal ShortField Number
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

    private ShortField _number;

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

    private ModeField _mode;

    internal CountField Count
    {
        get
        {
            return _count;
        }

        set
        {
            _count = value;
        }
    }

    private CountField _count;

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

    private OffsetField _offset;

    internal LengthField Length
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

    private LengthField _length;

    /// <summary>
    /// 受信したbyte[]からメッセージを読み取ります。
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal WireMessage Deserialize(byte[] buffer)
    {
        // Reading starts at offset 4, so the first four bytes are skipped. Text spans bytes 4 to
        // 15, Kind is byte 16, PayloadLength is bytes 17 to 20, and the kind-specific field starts
        // at 21. A buffer shorter than any offset read makes GetString, the indexer or
        // BitConverter throw.
        int d = 4;

        // TrimEnd with a one-element char array strips trailing '\0' padding, then Trim drops
        // surrounding whitespace; "AB\0\0..." becomes "AB".
        Text = Encoding.ASCII.GetString(buffer, d, TextSize).TrimEnd(new char[1]).Trim();
        d += TextSize;

        // Any byte value is accepted, including values that match no MessageKind member.
        Kind = (MessageKind)buffer[d];
        d += KindSize;

        // BitConverter reads in the machine's byte order, which is little-endian on x86 and x64.
        // The value is only stored and does not bound the reads below.
        PayloadLength = BitConverter.ToInt32(buffer, d);
        d += LengthSize;

        // Only one kind-specific field is read. Unspecified and unknown kinds read nothing, and
        // fields set by an earlier call on this instance are not cleared.
        switch (Kind)
        {
            case MessageKind.Hello:
                // Each field constructor moves d past its own bytes. Hello therefore needs at
                // least 22 bytes and Close needs 25.
                Flag = new FlagField(buffer, ref d);
                break;
            case MessageKind.Ping:
                Number = new ShortField(buffer, ref d);
                break;
            case MessageKind.Data:
                Mode = new ModeField(buffer, ref d);
                break;
            case MessageKind.Close:
                Count = new CountField(buffer, ref d);
                break;
            case MessageKind.Error:
                Offset = new OffsetField(buffer, ref d);
                break;
            case MessageKind.Shutdown:
                Length = new LengthField(buffer, ref d);
                break;
        }

        // The receiver itself is returned, so the result and this instance are the same object.
        return this;
    }

    /// <summary>
    /// 1バイトのフラグ
    /// </summary>
    internal class FlagField
    {
        internal const int FlagSize = 1;

        private FlagState _value;

        internal FlagState Value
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

        internal FlagField(byte[] buffer, ref int d)
        {
            // Bytes other than 0 and 1 are kept as unnamed FlagState values.
            Value = (FlagState)buffer[d];
            d += FlagSize;
        }

        internal enum FlagState : byte
        {
            Enabled = 1,
            Disabled = 0,
        }
    }

    /// <summary>
    /// Int16の数値
    /// </summary>
    internal class ShortField
    {
        internal const int ShortSize = 2;

        private short _number;

        internal short Number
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

        internal ShortField(byte[] buffer, ref int d)
        {
            Number = BitConverter.ToInt16(buffer, d);
            d += ShortSize;
        }
    }

    /// <summary>
    /// 1バイトのモード
    /// </summary>
    internal class ModeField
    {
        internal const int ModeSize = 1;

        private ModeType _value;

        internal ModeType Value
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

        internal ModeField(byte[] buffer, ref int d)
        {
            // Bytes above 2 are kept as unnamed ModeType values.
            Value = (ModeType)buffer[d];
            d += ModeSize;
        }

        internal enum ModeType : byte
        {
            Standard = 0,
            Enhanced = 1,
            Extended = 2,
        }
    }

    /// <summary>
    /// Int32の件数
    /// </summary>
    internal class CountField
    {
        internal const int CountSize = 4;

        private int _count;

        internal int Count
        {
            get
            {
                return _count;
            }

            set
            {
                _count = value;
            }
        }

        internal CountField(byte[] buffer, ref int d)
        {
            Count = BitConverter.ToInt32(buffer, d);
            d += CountSize;
        }
    }

    /// <summary>
    /// Int32のオフセット
    /// </summary>
    internal class OffsetField
    {
        internal const int OffsetSize = 4;

        private int _offset;

        internal int Offset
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

        internal OffsetField(byte[] buffer, ref int d)
        {
            Offset = BitConverter.ToInt32(buffer, d);
            d += OffsetSize;
        }
    }

    /// <summary>
    /// Int32の長さ
    /// </summary>
    internal class LengthField
    {
        internal const int LengthSize = 4;

        private int _length;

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

        internal LengthField(byte[] buffer, ref int d)
        {
            Length = BitConverter.ToInt32(buffer, d);
            d += LengthSize;
        }
    }

    /// <summary>
    /// メッセージの種類
    /// </summary>
    internal enum MessageKind : byte
    {
        Unspecified = 0,
        Hello = 1,
        Ping = 2,
        Data = 3,
        Close = 4,
        Error = 5,
        Shutdown = 6,
    }
}
