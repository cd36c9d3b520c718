/*
 * Builds a fixed 38-byte record from a 12-byte ASCII label, two single-byte fields, 17 on/off
 * slots, a 6-byte buffer and an enabled flag. Callers set the properties or use the fill helpers,
 * then call Serialize, which writes the fields in declaration order after the header space that
 * BlobBuffer.Allocate reserves.
 */
using System;
using System.Runtime.CompilerServices;

internal class CompactRecordSerializer {

    private const BlobKind RecordKind = BlobKind.CompactRecord;

    private const int LabelLength = 12;
    private const int ByteFieldCount = 0x00000002;
    private const int SlotCount = 17;
    private const int BufferLength = 6;
    private const int EnabledLength = 1;
    /// <summary>
    /// 12 label + 2 byte fields + 17 slots + 6 buffer + 1 enabled = 38.
    /// </summary>
    private const int RecordLength = 38;

    private readonly string _label;
    internal string Label => this._label;

    private byte _code = (byte)Module1.qu<int>(-1270568817);
    internal byte Code { get => this._code; set => this._code = value; }

    private byte _index = (byte)Module1.rk<int>(661842583);
    internal byte Index { get => this._index; set => this._index = value; }

    private bool[] _slots = new bool[SlotCount];
    internal bool[] Slots { get => this._slots; set => this._slots = value; }

    private byte[] _buffer = new byte[BufferLength];
    internal byte[] Buffer { get => this._buffer; set => this._buffer = value; }

    private bool _enabled;
    internal bool Enabled { get => this._enabled; set => this._enabled = value; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal CompactRecordSerializer(string label) {
        this._label = label;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] Serialize() {
        int offset = 0;
        // Allocate sets offset to the first body byte, so every write below is relative to it.
        byte[] data = BlobBuffer.Allocate(RecordKind, RecordLength, ref offset);

        Encodings.Ascii.GetBytes(this.Label).CopyTo(data, offset);
        // The offset moves a fixed 12 bytes whatever the label length, so a shorter label leaves
        // the rest of the field as Allocate left it.
        offset += LabelLength;
        data[offset] = this.Code;
        offset++;
        data[offset] = this.Index;
        offset++;

        // Slots must hold at least 17 entries, because the loop indexes by SlotCount and not by
        // the array's length.
        for (int i = 0; i < SlotCount; i++) {
            data[offset + i] = this.Slots[i] ? (byte)1 : (byte)0;
        }
        offset += SlotCount;

        for (int i = 0; i < BufferLength; i++) {
            data[offset + i] = this.Buffer[i];
        }
        offset += BufferLength;

        data[offset] = this.Enabled ? (byte)1 : (byte)0;

        return data;
    }
    /// <summary>
    /// Fills whatever array Slots currently holds, using its own length.
    /// </summary>
    internal void WriteSlots(bool value) {
        for (int i = 0; i < this.Slots.Length; i++) {
            this.Slots[i] = value;
        }
    }
    internal void WriteBuffer(byte value) {
        for (int i = 0; i < this.Buffer.Length; i++) {
            this.Buffer[i] = value;
        }
    }
}
