using System;
using System.Collections.Generic;
using System.Text;

internal class BitReader
{
	private const int NameLength = 6 * 2;
	private const int FlagByteCount = 4 + 1 + 4 + 1;

	private string _name = string.Empty;

	internal string Name
	{
		get { return _name; }
		private set { _name = value; }
	}

	internal bool[] Bits = new bool[FlagByteCount * 8];
	internal bool[] Mask = new bool[FlagByteCount * 8];

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal BitReader ReadBits(byte[] b)
	{
		int d = 4;

		Name = Encoding.ASCII.GetString(b, d, NameLength).TrimEnd(new char[1]).Trim();
		d += NameLength;

		Bits.CopyTo(Mask, 0);

		for (var e = 0; e < FlagByteCount;)
		{
			for (var j = 0; j < 8;)
			{
				Bits[(e * 8) + j] = ((b[d + e] >> j & 0x1) == 1);
				j++;
			}

			e++;
		}

		d += FlagByteCount;
		return this;
	}
}
