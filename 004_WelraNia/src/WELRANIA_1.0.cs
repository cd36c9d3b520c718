/*
 * Packs two fixed-layout outgoing messages into byte buffers and parses two incoming byte layouts
 * into objects. ConfigBlock and StatusBlock each get a buffer and starting offset from
 * COMMON_0.GetBytesValue, then write their fields in a fixed order from that offset.
 * DescriptorTable reads a count and then that many variable-length DescriptorEntry records.
 * RecordHeader reads a single fixed record. All multi-byte values go through BitConverter, so they
 * use the machine's byte order.
 */
using System;
using System.Collections.Generic;
using System.Text;

// Payload outgoing message types
internal class ConfigBlock
{
    private const ChecksumKind ChecksumType = ChecksumKind.Default;
    private const int LabelLength = 12;
    private const int ByteFieldCount = 3;
    private const int ChannelCount = 6;
    private const int DataLength = 4;
    private const int SectionLength = 16;
    /// <summary>
    /// TotalLength sets the buffer size handed to GetBytesValue. The fields themselves take 12 + 3
    /// + 6 + 4 + 11 = 36 bytes from the returned offset.
    /// </summary>
    private const int TotalLength = 41;
    private readonly string _label;
    internal string Label
    {
        get
        {
            return _label;
        }
    }
    private byte _mode = (byte)0x00;
    internal byte Mode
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
    private byte _level = (byte)0x00;
    internal byte Level
    {
        get
        {
            return _level;
        }
        set
        {
            _level = value;
        }
    }
    private byte _flags = (byte)0x00;
    internal byte Flags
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
    /// <summary>
    /// The array setters below accept arrays of any length. SerializeConfig reads only a fixed
    /// count from each and throws IndexOutOfRangeException if an array is shorter.
    /// </summary>
    private bool[] _channels = new bool[6];
    internal bool[] Channels
    {
        get
        {
            return _channels;
        }
        set
        {
            _channels = value;
        }
    }
    private byte[] _data = new byte[4];
    internal byte[] Data
    {
        get
        {
            return _data;
        }
        set
        {
            _data = value;
        }
    }
    private bool[] _activeSlots = new bool[0x0B];
    internal bool[] ActiveSlots
    {
        get
        {
            return _activeSlots;
        }
        set
        {
            _activeSlots = value;
        }
    }
    internal ConfigBlock(string b)
    {
        _label = b;
    }
    /// <summary>
    /// Writes the fields in this order: label, Mode, Level, Flags, six channel bytes, four data
    /// bytes and eleven slot bytes. The shared offset b moves forward after each field, so
    /// reordering steps changes the wire layout.
    /// </summary>
    internal byte[] SerializeConfig()
    {
        int b = 0;
        byte[] d = COMMON_0.GetBytesValue(ChecksumType, TotalLength, ref b);
        // The offset then advances a fixed 12 whatever the label length, so the label sits in a
        // 12-byte slot. A null label makes GetBytes throw ArgumentNullException.
        Encoding.ASCII.GetBytes(Label).CopyTo(d, b);
        b += LabelLength;
        d[b] = Mode;
        b++;
        d[b] = Level;
        b++;
        d[b] = Flags;
        b++;
        for (int bq = 0; bq < ChannelCount; bq++)
        {
            // Each flag becomes one byte: true gives 0x01 and false gives 0x00. For example,
            // channels {true, false, …} produce 01 00 ….
            d[b + bq] = (byte)(Channels[bq] == true ? 0x01 : 0x00);
        }
        b += ChannelCount;
        for (int am = 0; am < DataLength; am++)
        {
            d[b + am] = Data[am];
        }
        b += DataLength;
        // Eleven slot bytes, matching the default ActiveSlots array size of 0x0B.
        for (int q = 0; q < 0x0B; q++)
        {
            d[b + q] = (byte)(ActiveSlots[q] == true ? 0x01 : 0x00);
        }
        b += 0x0B;
        return d;
    }
    /// <summary>
    /// Loops over the current array length, so an array swapped in through the setter is filled in
    /// full, even if its length differs from what serialization reads.
    /// </summary>
    internal void FillChannelFlags(bool b)
    {
        for (int q = 0; q < Channels.Length; q++)
        {
            Channels[q] = b;
        }
    }
    internal void FillData(byte b)
    {
        for (int q = 0; q < Data.Length; q++)
        {
            Data[q] = b;
        }
    }
    internal void FillActiveSlots(bool b)
    {
        for (int q = 0; q < ActiveSlots.Length; q++)
        {
            ActiveSlots[q] = b;
        }
    }
}

// Sensor Simulator Cockpit Driver input parametre messages
internal class StatusBlock
{
    /// <summary>
    /// Uses ChecksumKind.Standard, whereas ConfigBlock uses ChecksumKind.Default. Both are passed
    /// to GetBytesValue as the same kind of argument.
    /// </summary>
    private const ChecksumKind ChecksumType = ChecksumKind.Standard;
    private const int IdentifierLength = 12;
    private const int ByteFieldCount = 2;
    private const int SectionLength = 17;
    private const int BytesLength = 6;
    private const int TrailerLength = 1;
    private const int TotalLength = 38;
    private readonly string _identifier;
    internal string Identifier
    {
        get
        {
            return _identifier;
        }
    }
    private byte _version = (byte)0x00;
    internal byte Version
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
    private byte _revision = (byte)0x00;
    internal byte Revision
    {
        get
        {
            return _revision;
        }
        set
        {
            _revision = value;
        }
    }
    private bool[] _markers = new bool[7];
    internal bool[] Markers
    {
        get
        {
            return _markers;
        }
        set
        {
            _markers = value;
        }
    }
    private byte[] _bytes = new byte[6];
    internal byte[] Bytes
    {
        get
        {
            return _bytes;
        }
        set
        {
            _bytes = value;
        }
    }
    private bool _isReady;
    internal bool IsReady
    {
        get
        {
            return _isReady;
        }
        set
        {
            _isReady = value;
        }
    }
    internal StatusBlock(string b)
    {
        _identifier = b;
    }
    /// <summary>
    /// From the offset GetBytesValue returns, the fields take 12 + 2 + 7 + 6 + 1 = 28 bytes; Markers
    /// needs at least 7 entries and Bytes at least 6.
    /// </summary>
    internal byte[] Serialize()
    {
        int b = 0;
        byte[] d = COMMON_0.GetBytesValue(ChecksumType, TotalLength, ref b);
        Encoding.ASCII.GetBytes(Identifier).CopyTo(d, b);
        b += IdentifierLength;
        d[b] = Version;
        b++;
        d[b] = Revision;
        b++;
        for (int e = 0; e < 0x07; e++)
        {
            d[b + e] = (byte)(Markers[e] == true ? 0x01 : 0x00);
        }
        b += 0x07;
        for (int @do = 0; @do < BytesLength; @do++)
        {
            d[b + @do] = Bytes[@do];
        }
        b += BytesLength;
        // A single trailer byte holds IsReady as 0x01 or 0x00 and is the last field written.
        d[b] = (byte)(IsReady == true ? 0x01 : 0x00);
        b += TrailerLength;
        return d;
    }
    internal void FillMarkers(bool b)
    {
        for (int q = 0; q < Markers.Length; q++)
        {
            Markers[q] = b;
        }
    }
    internal void FillBytes(byte b)
    {
        for (int q = 0; q < Bytes.Length; q++)
        {
            Bytes[q] = b;
        }
    }
}

/// <summary>
/// Holds the entries decoded by Parse. Each call to Parse replaces the list contents, so the table
/// can be reused across messages.
/// </summary>
internal class DescriptorTable
{
    private const int CountOffset = 4;
    private readonly List<DescriptorEntry> _entries = new List<DescriptorEntry>();
    internal List<DescriptorEntry> Entries
    {
        get
        {
            return _entries;
        }
    }
    internal DescriptorTable Parse(byte[] b)
    {
        // The entry count is an Int32 at byte 4, and entries start at byte 8. A count of zero or
        // less leaves the list empty.
        int d = CountOffset, @do = BitConverter.ToInt32(b, d);
        d += 4;
        Entries.Clear();
        for (int by = 0x00; by < @do; by++)
        {
            // Each entry advances d by its own size, 19 + the title length. For example, a count
            // of 2 with titles of 5 and 3 bytes gives entries at 8–31 and 32–53.
            Entries.Add(new DescriptorEntry(b, ref d));
        }
        return this;
    }
    internal class DescriptorEntry
    {
        /// <summary>
        /// Entry layout: an Int16 title length, the title bytes, an Int16 device type, six payload
        /// bytes and nine code bytes.
        /// </summary>
        private const int TitleLengthSize = 2, DeviceTypeSize = 2, PayloadLength = 6, CodeAdvance = 9;
        private readonly string _title;
        private readonly WelraNia.Bridge.DfuDevice.DfuDeviceType _deviceType;
        private readonly byte[] _payload;
        private readonly string _path;
        private readonly string _code;
        internal string Title
        {
            get
            {
                return _title;
            }
        }
        internal WelraNia.Bridge.DfuDevice.DfuDeviceType DeviceType
        {
            get
            {
                return _deviceType;
            }
        }
        internal byte[] Payload
        {
            get
            {
                return _payload;
            }
        }
        internal string Path
        {
            get
            {
                return _path;
            }
        }
        internal string Code
        {
            get
            {
                return _code;
            }
        }
        internal DescriptorEntry(byte[] b, ref int d)
        {
            _payload = new byte[PayloadLength];
            int @do = BitConverter.ToInt16(b, d);
            d += TitleLengthSize;
            // TrimEnd(new char[1]) strips trailing '\0' padding, and Trim then removes surrounding
            // whitespace.
            _title = Encoding.ASCII.GetString(b, d, @do).TrimEnd(new char[1]).Trim();
            d += @do;
            // The Int16 is cast straight to the enum with no range check, so undefined values pass
            // through as bare numbers.
            _deviceType = (WelraNia.Bridge.DfuDevice.DfuDeviceType)BitConverter.ToInt16(b, d);
            d += DeviceTypeSize;
            Buffer.BlockCopy(b, d, _payload, 0, PayloadLength);
            // Path is the payload as hyphen-separated hex, for example "01-02-0A-0B-0C-0D".
            _path = BitConverter.ToString(_payload);
            d += PayloadLength;
            _code = Encoding.ASCII.GetString(b, d, CodeAdvance).TrimEnd(new char[1]).Trim();
            d += CodeAdvance;
        }
    }
}

internal class RecordHeader
{
    private const int PayloadLength = 6;
    private const int PayloadOffset = 4;
    private const int TrailerLength = 9;
    /// <summary>
    /// Parse copies into this same array rather than replacing it. Any reference previously taken
    /// from Payload therefore sees the newly parsed bytes.
    /// </summary>
    private byte[] _payload = new byte[PayloadLength];
    internal byte[] Payload
    {
        get
        {
            return _payload;
        }
        private set
        {
            _payload = value;
        }
    }
    private string _signature = string.Empty;
    internal string Signature
    {
        get
        {
            return _signature;
        }
        private set
        {
            _signature = value;
        }
    }
    private RecordKind _kind = RecordKind.Unspecified;
    internal RecordKind Kind
    {
        get
        {
            return _kind;
        }
        private set
        {
            _kind = value;
        }
    }
    /// <summary>
    /// Stays at -1 until Parse runs.
    /// </summary>
    private float _value = -1f;
    internal float Value
    {
        get
        {
            return _value;
        }
        private set
        {
            _value = value;
        }
    }
    /// <summary>
    /// Fixed layout: six payload bytes at 4–9, an Int32 kind at 10 and a Single value at 14. The
    /// input must reach at least byte 17, or BitConverter throws. Returns this so it can be chained
    /// after construction.
    /// </summary>
    internal RecordHeader Parse(byte[] b)
    {
        int d = PayloadOffset;
        Buffer.BlockCopy(b, d, Payload, 0, PayloadLength);
        Signature = BitConverter.ToString(Payload);
        d += PayloadLength;
        // The Int32 is cast to RecordKind without validation.
        Kind = (RecordKind)BitConverter.ToInt32(b, d);
        d += 4;
        Value = BitConverter.ToSingle(b, d);
        d += TrailerLength;
        return this;
    }
}
