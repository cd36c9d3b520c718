using System.Runtime.CompilerServices;
using WelraNia.Bridge;

class BitFieldReader
{
    const int textSize = 12;
    const int byteCount = 10;

    internal string Text { get; private set; } = string.Empty;
    internal bool[] Bits = new bool[byteCount * 8];
    internal bool[] PreviousBits = new bool[byteCount * 8];

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal BitFieldReader ReadBits(byte[] b)
    {
        int p;
        { p = 4; Text = b.Range(p, textSize).RemoveNull().Decode(); p += textSize; }
        Bits.CopyTo(PreviousBits, 0);
        for (int col = 0; col < byteCount; col++)
        {
            for (int row = 0; row < 8; row++)
                Bits[col * 8 + row] = ((b[p + col] >> (row & 7)) & 1) == 1;
        }
        p += byteCount;
        return this;
    }
}
