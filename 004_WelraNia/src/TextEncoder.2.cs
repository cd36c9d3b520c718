/// <summary>
/// Turns the stored string into a byte frame. Encode gets a buffer and a start position from mr.crg
/// through the by-ref num. It then writes the encoded Source at that position and puts Checksum at
/// the index reached after advancing num. A Checksum assigned before Encode replaces the initial
/// value.
/// </summary>
internal class TextEncoder
{
	private const BlobKind DefaultKind = BlobKind._Kp0TrNlCBxQtlUwe5E9IZRGZ4mr;

	private const int HeaderLength = 12;

	private const int TrailerLength = 1;

	private const int FrameOverhead = 13;

	private readonly string source;

	private byte checksum = (byte)Module1.qu<int>(-1270568817);

	internal string Source
	{
		get
		{
			return this.source;
		}
	}

	internal byte Checksum
	{
		get
		{
			return this.checksum;
		}
		set
		{
			this.checksum = value;
		}
	}

	internal TextEncoder(string s0)
	{
		this.source = s0;
	}

	internal byte[] Encode()
	{
		int num = 0;
		byte[] resultBytes = mr.crg((BlobKind)Module1.qw<int>(574498831), Module1.re<int>(-1315150810), ref num);
		mq.cre(na.csc(Encodings.asv(), this.Source), resultBytes, num);
		num += Module1.rk<int>(661839937);
		resultBytes[num] = this.Checksum;
		return resultBytes;
	}
}
