using System;
using System.Text;

using System.Runtime.CompilerServices;

internal class BitArrayReader
{
    String text = String.Empty;

    internal String Text
    {
        get
        {
            return this.text;
        }
        private set
        {
            this.text = value;
        }
    }
    const Int32 TextLength = 12;
    const Int32 ByteCount = 10;
    internal Boolean[] bits =
    new Boolean[8 * ByteCount];
    internal Boolean[] secondaryBits =
    new Boolean[8 * ByteCount];

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal BitArrayReader ReadBits(Byte[] b)
    {
        Int32 d = 4;

        // The 12-byte text sits at offsets 4 to 15, and the bit bytes at 16 to 25, so the buffer
        // needs at least 26 bytes.
        this.Text = Encoding.ASCII.GetString(b, d, TextLength).TrimEnd(new Char[1]).Trim();
        d += TextLength;

        for (Int32 e = 0; e < ByteCount; e++)
        {
            for (Int32 a = 0; a < 8; a++)
            {
                // Least significant bit first. Bit 2 of the byte at offset 17 (e=1) lands at index
                // 10.
                this.bits[e * 8 + a] = ((b[d + e] >> a) & 1) == 1;
            }
        }

        // secondaryBits gets a copy of the values. The arrays stay separate, so changing one
        // leaves the other as it is.
        this.bits.CopyTo(this.secondaryBits, 0);

        return this;
    }
}
