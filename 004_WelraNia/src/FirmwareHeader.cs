/*
 * Decodes a fixed header from a byte array. After skipping 4 bytes it copies a 6-byte signature
 * and keeps its hex text as Title. It then reads a 32-bit kind and a float weight, 18 bytes in
 * all. Until Read runs, Kind is None and Weight is -1.
 */
using System;


internal class FirmwareHeader
{
    private const int SignatureLength = 6;
    private const int FieldLength = 4;
    private const int TrailerLength = 9;

    private byte[] _signature = new byte[SignatureLength];
    private string _title = string.Empty;
    private Chunk _kind = Chunk.None;
    private float _weight = -1f;


    internal byte[] Signature { get { return _signature; } private set { _signature = value; } }

    internal string Title { get { return _title; } private set { _title = value; } }

    internal Chunk Kind { get { return _kind; } private set { _kind = value; } }

    internal float Weight { get { return _weight; } private set { _weight = value; } }


    internal FirmwareHeader Read(byte[] byteField)
    {
        var index = FieldLength;

        // Copies into the existing signature array rather than replacing it.
        Array.Copy(byteField, index, Signature, 0, SignatureLength);
        Title = HexFormat.ToHexString(Signature, 0, -1);
        index += SignatureLength;

        Kind = (Chunk)BitConverter.ToInt32(byteField, index);
        index += FieldLength;

        Weight = BitConverter.ToSingle(byteField, index);
        index += sizeof(float);

        return this;
    }
}
