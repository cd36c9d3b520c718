/*
 * Holds one status record and packs it into a chunk buffer of kind Status. After construction with
 * a label, callers set flags, channel and level and set or bulk-fill the slot, payload and marker
 * arrays. They then call Serialize, which writes every field at a fixed offset after whatever
 * ChunkBuffer.Create places first.
 */
using System.Text;


internal class StatusRegister
{
    private const ChunkKind Kind = ChunkKind.Status;
    private const int MarkerCount = 12;
    private const int ByteFieldCount = 3;
    private const int SlotCount = 6;
    private const int PayloadLength = 4;
    private const int LabelLength = 16;
    /// <summary>
    /// Body width: 16 label + 3 single bytes + 6 slots + 4 payload + 12 markers = 41 bytes.
    /// </summary>
    private const int BodySize = 41;

    private readonly string _label;
    private byte _flags = 0;
    private byte _channel = 0;
    private byte _level = 0;
    private bool[] _slots = new bool[SlotCount];
    private byte[] _payload = new byte[PayloadLength];
    private bool[] _markers = new bool[MarkerCount];


    internal StatusRegister(string label)
    {
        _label = label;
    }


    internal string Label { get { return _label; } }

    internal byte Flags { get { return _flags; } set { _flags = value; } }

    internal byte Channel { get { return _channel; } set { _channel = value; } }

    internal byte Level { get { return _level; } set { _level = value; } }

    /// <summary>
    /// Serialize reads exactly SlotCount, PayloadLength and MarkerCount entries from these arrays,
    /// so shorter assigned arrays make it throw and surplus entries are dropped.
    /// </summary>
    internal bool[] Slots { get { return _slots; } set { _slots = value; } }

    internal byte[] Payload { get { return _payload; } set { _payload = value; } }

    internal bool[] Markers { get { return _markers; } set { _markers = value; } }


    internal byte[] Serialize()
    {
        var index = 0;
        var byteField = ChunkBuffer.Create(Kind, BodySize, ref index);

        Encoding.ASCII.GetBytes(Label).CopyTo(byteField, index);
        // The label occupies a fixed 16 bytes; the offset moves by that width however long the
        // label is.
        index += LabelLength;

        byteField[index] = Flags;
        index++;

        byteField[index] = Channel;
        index++;

        byteField[index] = Level;
        index++;

        // Each boolean becomes one byte, 1 for true and 0 for false, so six slots take six bytes.
        for (var indexSlot = 0; indexSlot < SlotCount; ++indexSlot)
        {
            byteField[index + indexSlot] = Slots[indexSlot] ? (byte)1 : (byte)0;
        }

        index += SlotCount;

        for (var indexData = 0; indexData < PayloadLength; ++indexData)
        {
            byteField[index + indexData] = Payload[indexData];
        }

        index += PayloadLength;

        for (var indexMarker = 0; indexMarker < MarkerCount; ++indexMarker)
        {
            byteField[index + indexMarker] = Markers[indexMarker] ? (byte)1 : (byte)0;
        }

        index += MarkerCount;

        return byteField;
    }

    /// <summary>
    /// The fill helpers walk each array's current length, which can differ from the count Serialize
    /// writes if the array was reassigned.
    /// </summary>
    internal void FillSlots(bool value)
    {
        for (var indexSlot = 0; indexSlot < Slots.Length; ++indexSlot)
        {
            Slots[indexSlot] = value;
        }
    }

    internal void FillPayload(byte value)
    {
        for (var indexData = 0; indexData < Payload.Length; ++indexData)
        {
            Payload[indexData] = value;
        }
    }

    internal void FillMarkers(bool value)
    {
        for (var indexMarker = 0; indexMarker < Markers.Length; ++indexMarker)
        {
            Markers[indexMarker] = value;
        }
    }
}
