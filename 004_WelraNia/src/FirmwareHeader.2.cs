/*
 * Parses a firmware header from a byte array: after 4 leading bytes come 6 image bytes, an Int32
 * kind and a Single revision. The array must hold at least 18 bytes. Parse fills this instance and
 * returns it.
 */
using System;
using System.Runtime.CompilerServices;

internal class FirmwareHeader {

    private const int ImageLength = 6;
    private const int KindLength = 4;
    private const int ReservedLength = 9;

    private byte[] _image = new byte[ImageLength];
    internal byte[] Image { get => this._image; private set => this._image = value; }

    private string _version = string.Empty;
    internal string Version { get => this._version; private set => this._version = value; }

    private FirmwareKind _kind = FirmwareKind.Unknown;
    internal FirmwareKind Kind { get => this._kind; private set => this._kind = value; }

    private float _revision = -1f;
    internal float Revision { get => this._revision; private set => this._revision = value; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal FirmwareHeader Parse(byte[] data) {
        int offset = 4;

        Array.Copy(data, offset, this._image, 0, ImageLength);
        // Version is derived from the copied image bytes, not read as text.
        this.Version = HexFormatter.Format(this._image, 0, -1);
        offset += ImageLength;
        this.Kind = (FirmwareKind)BitConverter.ToInt32(data, offset);
        offset += KindLength;
        // Revision starts at offset 14 (4 + 6 + 4).
        this.Revision = BitConverter.ToSingle(data, offset);

        return this;
    }
}
