/*
 * Serializes a fixed panel-output record. The caller sets the byte fields and arrays, or fills
 * them with the Write helpers, then calls Serialize. Serialize writes the fields in a fixed order
 * after the header space reserved by BlobBuffer.Allocate.
 */
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Test-mode output to an FCU_A320: serial, integral/indicator/display brightness (Mode, Channel,
/// Level), 6 indicators (Flags), 4 displays (Payload, 0 off, 1 on, 2 all segments), 16 display
/// indicators (Mask).
/// Packs panel settings into one fixed record of 41 body bytes: 12 text, mode, channel, level, 6
/// flags, 4 payload, 16 mask (12+3+6+4+16 = 41).
/// </summary>
internal class Fcu_OutputToFcu {

    private const MessageId RecordKind = MessageId.ToBridge_TestMode_Fcu_OutputToFcu;

    private const int SourceTextLength = 12;
    private const int ByteFieldCount = 0x00000003;
    private const int FlagCount = 6;
    private const int PayloadLength = 4;
    private const int MaskLength = 16;
    private const int RecordLength = 41;

    private readonly string _sourceText;
    internal string SourceText => this._sourceText;

    private byte _mode = (byte)Module1.rk<int>(661842583);
    internal byte Mode { get => this._mode; set => this._mode = value; }

    private byte _channel = (byte)Module1.ra<int>(1333835150);
    internal byte Channel { get => this._channel; set => this._channel = value; }

    private byte _level = (byte)Module1.re<int>(-1315147971);
    internal byte Level { get => this._level; set => this._level = value; }

    private bool[] _flags = new bool[FlagCount];
    internal bool[] Flags { get => this._flags; set => this._flags = value; }

    private byte[] _payload = new byte[PayloadLength];
    internal byte[] Payload { get => this._payload; set => this._payload = value; }

    private bool[] _mask = new bool[MaskLength];
    internal bool[] Mask { get => this._mask; set => this._mask = value; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Fcu_OutputToFcu(string sourceText) {
        this._sourceText = sourceText;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] Serialize() {
        int offset = 0;
        // Allocate returns offset at the first body byte. If that is h, the text is at h..h+11,
        // Mode at h+12, Channel at h+13 and Level at h+14. Flags follow at h+15..h+20, Payload at
        // h+21..h+24 and Mask at h+25..h+40.
        byte[] data = BlobBuffer.Allocate(RecordKind, RecordLength, ref offset);
        Encodings.Ascii.GetBytes(this.SourceText).CopyTo(data, offset);
        // The offset moves a fixed 12 bytes regardless of SourceText's length.
        offset += SourceTextLength;
        data[offset] = this.Mode;
        offset++;
        data[offset] = this.Channel;
        offset++;
        data[offset] = this.Level;
        offset++;
        // Each array must hold at least its constant length, because the loops index by the
        // constants rather than by the array's Length.
        for (int i = 0; i < FlagCount; i++) {
            // Booleans become 0 or 1 bytes.
            data[offset + i] = this.Flags[i] ? (byte)1 : (byte)0;
        }
        offset += FlagCount;
        for (int i = 0; i < PayloadLength; i++) {
            // Payload bytes are copied unchanged, so values such as 2 pass through as they are.
            data[offset + i] = this.Payload[i];
        }
        offset += PayloadLength;
        for (int i = 0; i < MaskLength; i++) {
            data[offset + i] = this.Mask[i] ? (byte)1 : (byte)0;
        }
        // Mask is the last field, so the offset is not advanced after it.
        return data;
    }
    /// <summary>
    /// WriteFlags, WritePayload and WriteMask each fill whatever array the property currently
    /// holds, using that array's own length.
    /// </summary>
    internal void WriteFlags(bool value) {
        for (int i = 0; i < this.Flags.Length; i++) {
            this.Flags[i] = value;
        }
    }
    internal void WritePayload(byte value) {
        for (int i = 0; i < this.Payload.Length; i++) {
            this.Payload[i] = value;
        }
    }
    internal void WriteMask(bool value) {
        for (int i = 0; i < this.Mask.Length; i++) {
            this.Mask[i] = value;
        }
    }
}
