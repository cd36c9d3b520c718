using System;
using System.Text;

internal class BitmapDecoder
{
    private const int TitleLength = 12;
    private const int BitByteCount = 10;

    private string title = String.Empty;
    internal bool[] bits = new bool[BitByteCount * 8], mask = new bool[BitByteCount * 8];

    internal string Title { get => title; private set => title = value; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal BitmapDecoder DecodeBits(byte[] b)
    {
        int offset = 4;
        Title = Encoding.UTF8.GetString(b, offset, TitleLength).TrimEnd('\0');
        offset += TitleLength;
        bits.CopyTo(mask, 0);
        for (int byteIndex = 0; byteIndex < BitByteCount; ++byteIndex)
        {
            for (int bitIndex = 0; bitIndex < 8; ++bitIndex)
            {
                bits[byteIndex * 8 + bitIndex] = (b[offset + byteIndex] >> bitIndex & 1) == 1;
            }
        }
        offset += BitByteCount;
        return this;
    }
}
