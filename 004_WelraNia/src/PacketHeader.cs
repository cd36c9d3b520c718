using System;
using System.Text;

class PacketHeader
{
    const int TagSize = 12;
    const int LengthSize = 4;
    const int ValidSize = 1;

    internal string Tag { get; private set; } = string.Empty;
    internal uint Length { get; private set; }
    internal bool IsValid { get; private set; }

    internal PacketHeader ReadHeader(byte[] b)
    {
        int d = 4;
        Length = BitConverter.ToUInt32(b, d);
        d += LengthSize;
        Tag = Encoding.ASCII.GetString(b, d, TagSize).TrimEnd('\0').Trim();
        d += TagSize;
        IsValid = BitConverter.ToBoolean(b, d);
        d += ValidSize;

        return this;
    }
}
