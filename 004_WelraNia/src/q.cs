using System;
using System.Runtime.CompilerServices;
using System.Text;

internal class RecordHeader
{
    private const int TrueValue = 1;
    private const int FirstLabelLength = 64;
    private const int SecondLabelLength = 64;
    private const int ThirdLabelLength = 16;
    private const int FourthLabelLength = 48;

    private const string DefaultFirstLabel = "Unknown";
    private const string DefaultSecondLabel = "Unknown";
    private const string DefaultFourthLabel = "Unknown";

    internal bool IsFirstFlag { get; private set; }
    internal bool IsSecondFlag { get; private set; }
    internal bool IsThirdFlag { get; private set; }
    internal bool IsFourthFlag { get; private set; }

    internal string FirstLabel { get; private set; } = string.Empty;
    internal string SecondLabel { get; private set; } = string.Empty;
    internal string ThirdLabel { get; private set; } = string.Empty;
    internal string FourthLabel { get; private set; } = string.Empty;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal RecordHeader Deserialize(byte[] b)
    {
        int offset = 4;

        IsFirstFlag = b[offset] == TrueValue;
        offset++;
        IsSecondFlag = b[offset] == TrueValue;
        offset++;
        IsThirdFlag = b[offset] == TrueValue;
        offset++;
        IsFourthFlag = b[offset] == TrueValue;
        offset++;

        FirstLabel = Encoding.ASCII.GetString(b, offset, FirstLabelLength).TrimEnd('\0').Trim();
        offset += FirstLabelLength;
        if (string.IsNullOrEmpty(FirstLabel))
        {
            FirstLabel = DefaultFirstLabel;
        }

        SecondLabel = Encoding.ASCII.GetString(b, offset, SecondLabelLength).TrimEnd('\0').Trim();
        offset += SecondLabelLength;
        if (string.IsNullOrEmpty(SecondLabel))
        {
            SecondLabel = DefaultSecondLabel;
        }

        ThirdLabel = Encoding.ASCII.GetString(b, offset, ThirdLabelLength).TrimEnd('\0').Trim();
        offset += ThirdLabelLength;

        FourthLabel = Encoding.ASCII.GetString(b, offset, FourthLabelLength).TrimEnd('\0').Trim();
        offset += FourthLabelLength;
        if (string.IsNullOrEmpty(FourthLabel))
        {
            FourthLabel = DefaultFourthLabel;
        }

        return this;
    }
}

internal class BitUnpacker
{
    private const int DescriptionLength = 12;
    private const int BitByteCount = 2;
    private const int BitCount = BitByteCount * 8;

    internal string Description { get; private set; } = string.Empty;
    internal bool[] unpackedBits = new bool[BitCount];
    internal bool[] maskBits = new bool[BitCount];

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BitUnpacker()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal BitUnpacker UnpackBits(byte[] b)
    {
        int offset = 4;

        Description = Encoding.ASCII.GetString(b, offset, DescriptionLength).TrimEnd('\0').Trim();
        offset += DescriptionLength;

        unpackedBits.CopyTo(maskBits, 0);
        for (int e = 0; e < BitByteCount; e++)
        {
            for (int bit = 0; bit < 8; bit++)
            {
                unpackedBits[e * 8 + bit] = ((b[offset + e] >> bit) & 1) == 1;
            }
        }
        offset += BitByteCount;

        return this;
    }
}

internal class BitPacker
{
    private const PacketType Kind = PacketType.BitStatus;
    private const int LabelLength = 12;
    private const int FlagCount = 5;
    private const int PayloadLength = 19;

    internal string Label { get; }
    internal bool[] Flags { get; set; } = new bool[5];
    internal byte FirstByte { get; set; } = 0x0;
    internal byte SecondByte { get; set; } = 0xa;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal BitPacker(string b)
    {
        Label = b;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] PackBits()
    {
        int offset = 0;
        byte[] data = ArrayReader.Create(Kind, PayloadLength, ref offset);

        Encoding.ASCII.GetBytes(Label).CopyTo(data, offset);
        offset += LabelLength;

        for (int e = 0; e < FlagCount; e++)
        {
            data[offset + e] = (byte)(Flags[e] ? 1 : 0);
        }
        offset += FlagCount;

        data[offset] = FirstByte;
        offset++;

        data[offset] = SecondByte;
        offset++;

        return data;
    }
}
