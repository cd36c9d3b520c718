/*
 * Decodes a fixed-layout byte record into a label, a ButtonState and a float scale. Parse fills
 * this instance in place and returns it, so a call can be chained after construction.
 */
using WelraNia.Bridge.DFUDevice;
using System;
using System.Data;
using System.Runtime.Serialization.Json;
using System.Runtime.Versioning;

internal class ConfigPacket {
    private const int LabelBufferSize = 64;
    private const int FieldSize = 4;
    private const int ReservedSize = 5 + 4;
    private string _label = String.Empty;
    private ButtonState _kind = ButtonState.Unknown;
    private float _scale = -1f;

    internal string Label { get { return this._label; } private set { this._label = value; } }
    internal ButtonState Kind { get { return this._kind; } private set { this._kind = value; } }
    internal float Scale { get { return this._scale; } private set { this._scale = value; } }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal ConfigPacket Parse(Byte[] data) 
    { 
        // The first 4 bytes are skipped. The label then spans bytes 4 to 35, Kind spans 36 to 39
        // and Scale spans 40 to 43.
        int offset = FieldSize; 
        // data must hold at least 44 bytes here. Only trailing NULs are trimmed.
        this.Label = System.Text.Encoding.ASCII.GetString(data, offset, 32).TrimEnd(new char[] { '\0' }); 
        offset += 32;
        // BitConverter reads in the machine's byte order, and any int is cast, whether ButtonState
        // names it or not.
        this.Kind = (ButtonState)BitConverter.ToInt32(data, offset);
        offset += FieldSize;
        this.Scale = BitConverter.ToSingle(data, offset);
        return this; 
    }
}
