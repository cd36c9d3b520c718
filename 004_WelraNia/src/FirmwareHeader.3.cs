/*
 * Reads a fixed-layout firmware header into this instance and returns it. After a 4-byte lead
 * field, Parse copies 6 digest bytes, renders them as hyphenated hex version text, then reads a
 * 32-bit release kind and a 32-bit float weight. Before Parse runs, the defaults are empty text,
 * Unknown kind and a weight of -1.
 */
using System;

internal class FirmwareHeader
{
    private const int DigestSize = 6;
    private const int FieldSize = 4;
    private const int TrailerSize = 9;

    private byte[] _digest = new byte[DigestSize];
    internal byte[] Digest
    {
        get { return _digest; }
        private set { _digest = value; }
    }

    private string _versionText = string.Empty;

    internal string VersionText
    {
        get { return _versionText; }
        private set { _versionText = value; }
    }

    private DataPacket _releaseKind = DataPacket.Unknown;

    internal DataPacket ReleaseKind
    {
        get { return _releaseKind; }
        private set { _releaseKind = value; }
    }

    private float _weight = -1;

    internal float Weight
    {
        get { return _weight; }
        private set { _weight = value; }
    }
    
    internal FirmwareHeader Parse(byte[] data)
    {
        int offset = FieldSize;

        // Copies into the existing 6-byte array instead of replacing it, so a reference taken
        // earlier sees the new bytes.
        Buffer.BlockCopy(data, offset, Digest, 0, DigestSize);
        offset += DigestSize;

        VersionText = BitConverter.ToString(Digest);

        ReleaseKind = (DataPacket)BitConverter.ToInt32(data, offset);
        offset += FieldSize;

        Weight = BitConverter.ToSingle(data, offset);
        offset += FieldSize;

        offset += TrailerSize;

        return this;
    }
}
