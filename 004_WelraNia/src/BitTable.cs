using System.Runtime.CompilerServices;

internal class BitTable
{
	private const int LabelLength = 12;
	private const int ByteCount = 10;
	private string label = string.Empty;
	internal bool[] Bits = new bool[Module1.re<int>(-1315147865)];
	internal bool[] SavedBits = new bool[Module1.re<int>(-1315147865)];

	internal string Label
	{
		get
		{
			return this.label;
		}
		private set
		{
			this.label = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal BitTable ReadBits(byte[] data)
	{
		int offset = 4;
		j.ff.byr.Invoke(this, Strings.azi.Invoke(StringDecoder.csw.Invoke(ByteSegmentReader.csv.Invoke(Encodings.asv.Invoke(), data, offset, Module1.ra<int>(1179587904)), new char[1])));
		offset += Module1.ri<int>(451599135);
		mq.cre.Invoke(this.Bits, this.SavedBits, 0);
		for (int index = 0; index < Module1.rm<int>(-1996292315); index++)
		{
			for (int bit = 0; bit < 8; bit++)
			{
				this.Bits[index * 8 + bit] = (data[offset + index] >> bit & 1) == 1;
			}
		}
		offset += Module1.qw<int>(-2129035588);
		return this;
	}
}
