using System.Runtime.CompilerServices;
internal class FlagRecord
{
	private const int FlagSize = 1;
	private const int TitleLength = 32;
	private const int DescriptionLength = 32;
	private bool isEnabled;
	private bool isVisible;
	private bool isLocked;
	private bool isReadOnly;
	private string title = string.Empty;
	private string description = string.Empty;
	internal bool IsEnabled
	{
		get
		{
			return this.isEnabled;
		}
		private set
		{
			this.isEnabled = value;
		}
	}

	internal bool IsVisible
	{
		get
		{
			return this.isVisible;
		}
		private set
		{
			this.isVisible = value;
		}
	}

	internal bool IsLocked
	{
		get
		{
			return this.isLocked;
		}
		private set
		{
			this.isLocked = value;
		}
	}

	internal bool IsReadOnly
	{
		get
		{
			return this.isReadOnly;
		}
		private set
		{
			this.isReadOnly = value;
		}
	}

	internal string Title
	{
		get
		{
			return this.title;
		}
		private set
		{
			this.title = value;
		}
	}

	internal string Description
	{
		get
		{
			return this.description;
		}
		private set
		{
			this.description = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal FlagRecord ReadFlags(byte[] data)
	{
		int offset = 4;
		i.dd.bqv.Invoke(this, data[offset] == 1);
		offset++;
		i.dd.bqw.Invoke(this, data[offset] == 1);
		offset++;
		i.dd.bqx.Invoke(this, data[offset] == 1);
		offset++;
		i.dd.bqy.Invoke(this, data[offset] == 1);
		offset++;
		j.ff.byp.Invoke(this, Strings.azi.Invoke(StringDecoder.csw.Invoke(ByteSegmentReader.csv.Invoke(Encodings.asv.Invoke(), data, offset, Module1.qy<int>(553345698)), new char[1])));
		offset += Module1.re<int>(-1315150829);
		j.ff.byq.Invoke(this, Strings.azi.Invoke(StringDecoder.csw.Invoke(ByteSegmentReader.csv.Invoke(Encodings.asv.Invoke(), data, offset, Module1.qy<int>(553345698)), new char[1])));
		offset += Module1.rk<int>(661840749);
		if (k.bh.bbh.Invoke(Strings.bae.Invoke(this)))
		{
			j.ff.byp.Invoke(this, Module1.qu<string>(937845886));
		}
		if (k.bh.bbh.Invoke(Strings.baf.Invoke(this)))
		{
			j.ff.byq.Invoke(this, Module1.rk<string>(-1485641292));
		}
		return this;
	}
}
