using System.Runtime.CompilerServices;
internal class TextRecord
{
	private const BlobKind Kind = BlobKind._z3Jtsf1crhvABkPvAfM92HUhpOaA;
	private const int SourceLength = 12;
	private const int StateCount = 5;
	private const int LevelSize = 1;
	private const int CodeSize = 1;
	private const int PayloadLength = 19;
	private readonly string source;
	private bool[] states = new bool[5];
	private byte level = (byte)Module1.ra<int>(1333835150);
	private byte code = (byte)Module1.ri<int>(251496193);
	internal string Source
	{
		get
		{
			return this.source;
		}
	}

	internal bool[] States
	{
		get
		{
			return this.states;
		}
		set
		{
			this.states = value;
		}
	}

	internal byte Level
	{
		get
		{
			return this.level;
		}
		set
		{
			this.level = value;
		}
	}

	internal byte Code
	{
		get
		{
			return this.code;
		}
		set
		{
			this.code = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal TextRecord(string source)
	{
		this.source = source;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal byte[] ToBytes()
	{
		int offset = 0;
		byte[] buffer = mr.crg.Invoke((BlobKind)Module1.ri<int>(504823608), Module1.ri<int>(-515417150), ref offset);
		mq.cre.Invoke(na.csc.Invoke(Encodings.asv.Invoke(), Strings.bag.Invoke(this)), buffer, offset);
		offset += Module1.ri<int>(451599135);
		for (int index = 0; index < 5; index++)
		{
			buffer[offset + index] = (byte)(lg.cph.Invoke(this)[index] ? 1 : 0);
		}
		offset += 5;
		buffer[offset] = n.kn.clz.Invoke(this);
		offset++;
		buffer[offset] = n.kn.cma.Invoke(this);
		offset++;
		return buffer;
	}
}
