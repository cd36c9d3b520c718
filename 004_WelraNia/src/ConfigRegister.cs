/*
 * Holds one configuration record and packs it into a chunk buffer of kind Config. The label is
 * fixed at construction. Callers set the other fields or bulk-fill the marker and payload arrays,
 * then call Serialize, which writes each field at a fixed offset after whatever ChunkBuffer.Create
 * places first.
 */
using System.Text;


internal class ConfigRegister
{
    private const ChunkKind Kind = ChunkKind.Config;
    private const int MarkerCount = 12;
    private const int ByteFieldCount = 2;
    private const int LabelLength = 17;
    private const int PayloadLength = 6;
    private const int ReadyLength = 1;
    /// <summary>
    /// Body width: 17 label + 1 flags + 1 channel + 12 markers + 6 payload + 1 ready = 38 bytes,
    /// matching the offsets Serialize steps through.
    /// </summary>
    private const int BodySize = 38;

    private readonly string _label;
    private bool _ready;
    private byte _flags = 0;
    private byte _channel = 0;
    private bool[] _markers = new bool[MarkerCount];
    private byte[] _payload = new byte[PayloadLength];


    internal ConfigRegister(string label)
    {
        _label = label;
    }


    internal string Label { get { return _label; } }

    internal byte Flags { get { return _flags; } set { _flags = value; } }

    internal byte Channel { get { return _channel; } set { _channel = value; } }

    /// <summary>
    /// Serialize reads exactly MarkerCount entries, so an assigned array shorter than 12 makes it
    /// throw and extra entries are ignored; Payload is read the same way with 6.
    /// </summary>
    internal bool[] Markers { get { return _markers; } set { _markers = value; } }

    internal byte[] Payload { get { return _payload; } set { _payload = value; } }

    internal bool Ready { get { return _ready; } set { _ready = value; } }


    internal byte[] Serialize()
    {
        var index = 0;
        // index is passed by reference, so after this call it holds the offset where the body
        // fields start.
        var byteField = ChunkBuffer.Create(Kind, BodySize, ref index);

        Encoding.ASCII.GetBytes(Label).CopyTo(byteField, index);
        // The label slot is a fixed 17 bytes: the offset advances by that width whatever the
        // label's length.
        index += LabelLength;

        byteField[index] = Flags;
        index++;

        byteField[index] = Channel;
        index++;

        for (var indexMarker = 0; indexMarker < MarkerCount; ++indexMarker)
        {
            byteField[index + indexMarker] = Markers[indexMarker] ? (byte)1 : (byte)0;
        }

        index += MarkerCount;

        for (var indexData = 0; indexData < PayloadLength; ++indexData)
        {
            byteField[index + indexData] = Payload[indexData];
        }

        index += PayloadLength;

        byteField[index] = Ready ? (byte)1 : (byte)0;
        index += ReadyLength;

        return byteField;
    }

    internal void FillMarkers(bool value)
    {
        for (var indexMarker = 0; indexMarker < Markers.Length; ++indexMarker)
        {
            Markers[indexMarker] = value;
        }
    }

    internal void FillPayload(byte value)
    {
        for (var indexData = 0; indexData < Payload.Length; ++indexData)
        {
            Payload[indexData] = value;
        }
    }
}
