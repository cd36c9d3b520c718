using System.Runtime.CompilerServices;

/// <summary>
/// Builds one message with the same field order as PacketEncoder. Encode lays the fields out.
/// </summary>
internal class PacketDecoder
{
	private const BlobFormat Format = BlobFormat._4TnLrmPRj8jpMBSR5fQze8fmt5C;

	private const int LabelLength = 12;

	private const int HeaderLength = 3;

	private const int ToggleCount = 7;

	private const int PayloadLength = 1;

	private const int MarkCount = 2;

	private const int PacketLength = 25;

	private readonly string label;

	internal string Label
	{
		get
		{
			return label;
		}
	}

	internal byte Kind
	{
		get
		{
			return kind;
		}
		set
		{
			kind = value;
		}
	}

	internal byte Channel
	{
		get
		{
			return channel;
		}
		set
		{
			channel = value;
		}
	}

	internal byte Priority
	{
		get
		{
			return priority;
		}
		set
		{
			priority = value;
		}
	}

	internal bool[] Toggles
	{
		get
		{
			return toggles;
		}
		set
		{
			toggles = value;
		}
	}

	internal byte[] Payload
	{
		get
		{
			return payload;
		}
		set
		{
			payload = value;
		}
	}

	internal bool[] Marks
	{
		get
		{
			return marks;
		}
		set
		{
			marks = value;
		}
	}

	private byte kind = (byte)Module1.rn<int>(1064040390);

	private byte channel = (byte)Module1.rb<int>(-1904025383);

	private byte priority = (byte)Module1.rp<int>(-882933451);

	private bool[] toggles = new bool[7];

	private byte[] payload = new byte[1];

	private bool[] marks = new bool[2];

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal PacketDecoder(string b)
	{
		label = b;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal byte[] Encode()
	{
		int num = 0;
		// num comes back by ref, so Kind, Channel and Priority follow whatever this call has
		// already placed.
		byte[] result = mu.csf((BlobFormat)Module1.rl<int>(375370732), Module1.qx<int>(-643760044), ref num);
		result[num] = Kind;
		num++;
		result[num] = Channel;
		num++;
		result[num] = Priority;
		num++;
		// The label sits after the header. The following line advances num past it.
		mt.csd(nd.ctc(h.aw.asp(), Label), result, num);
		num += Module1.rd<int>(-396383959);
		// Toggles are written one byte each as 1 or 0. An array shorter than seven throws, and
		// entries past seven are left out.
		for (int i = 0; i < 7; i++)
		{
			result[num + i] = (Toggles[i] ? ((byte)1) : ((byte)0));
		}
		num += 7;
		// Only Payload[0] is sent. Marks likewise needs at least two entries.
		for (int j = 0; j < 1; j++)
		{
			result[num + j] = Payload[j];
		}
		num++;
		for (int k = 0; k < 2; k++)
		{
			result[num + k] = (Marks[k] ? ((byte)1) : ((byte)0));
		}
		num += 2;
		return result;
	}

	/// <summary>
	/// Loops over the array's own length, so it also fills a replaced Toggles array.
	/// </summary>
	internal void WriteToggles(bool b)
	{
		for (int i = 0; i < Toggles.Length; i++)
		{
			Toggles[i] = b;
		}
	}

	internal void WriteBytes(byte b)
	{
		for (int i = 0; i < Payload.Length; i++)
		{
			Payload[i] = b;
		}
	}

	internal void WriteMarks(bool b)
	{
		for (int i = 0; i < Marks.Length; i++)
		{
			Marks[i] = b;
		}
	}
}
