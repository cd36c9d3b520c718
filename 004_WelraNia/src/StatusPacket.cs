/*
 * Decodes a byte record into a short label, an AxisState and a float scale, filling this instance
 * and returning it.
 */
using System;
using System.Data;

internal class StatusPacket {
    private const int LabelSize = 32;
    private const int FieldSize = 4;
    private const int ReservedSize = 4 + 5;
    private string _label = string.Empty;
    private AxisState _kind = AxisState.Unknown;
    private float _scale = -1f;

    internal string Label { get { return this._label; } private set { this._label = value; } }
    internal AxisState Kind { get { return this._kind; } private set { this._kind = value; } }
    internal float Scale { get { return this._scale; } private set { this._scale = value; } }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal StatusPacket Parse(Byte[] data)
    {
        // The first 4 bytes are skipped. A 3-byte label sits at bytes 4 to 6, Kind at 7 to 10 and
        // Scale at 11 to 14, so data needs at least 15 bytes.
        int offset = FieldSize;
        this.Label = System.Text.Encoding.ASCII.GetString(data, offset, 2 + 1).TrimEnd(new char[] { '\0' });
        offset += 3;
        // Any int read here is cast to AxisState, whether a named value exists or not.
        this.Kind = (AxisState)BitConverter.ToInt32(data, offset);
        offset += FieldSize;
        this.Scale = BitConverter.ToSingle(data, offset);
        return this;
    }
}
