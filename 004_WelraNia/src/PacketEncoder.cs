using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Builds one message of a single direction. The properties hold the field values, and Serialize
/// lays them out in a fixed order.
/// </summary>
internal class PacketEncoder
{
	private const BlobFormat Format = BlobFormat._5IU0FpeDCcgc2GBlCq0gaXh0BLw;

	private const int LabelLength = 12;

	private const int HeaderLength = 3;

	private const int FlagCount = 7;

	private const int BufferLength = 1;

	private const int MarkerCount = 2;

	private const int PacketLength = 25;

	private readonly string label;

	internal string Label
	{
		get
		{
			return label;
		}
	}

	internal byte Mode
	{
		get
		{
			return mode;
		}
		set
		{
			mode = value;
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

	internal bool[] Flags
	{
		get
		{
			return flags;
		}
		set
		{
			flags = value;
		}
	}

	internal byte[] Buffer
	{
		get
		{
			return buffer;
		}
		set
		{
			buffer = value;
		}
	}

	internal bool[] Markers
	{
		get
		{
			return markers;
		}
		set
		{
			markers = value;
		}
	}

	private byte mode = (byte)Module1.rl<int>(375370187);

	private byte channel = (byte)Module1.rd<int>(1591397474);

	private byte priority = (byte)Module1.rh<int>(-131765127);

	private bool[] flags = new bool[7];

	private byte[] buffer = new byte[1];

	private bool[] markers = new bool[2];

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal PacketEncoder(string b)
	{
		label = b;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal byte[] Serialize()
	{
		int num = 0;
		// num is passed by ref, so Mode, Channel and Priority are written starting wherever this
		// call leaves num.
		byte[] result = mu.csf((BlobFormat)Module1.rn<int>(-209235501), Module1.rb<int>(-1904023424), ref num);
		result[num] = Mode;
		num++;
		result[num] = Channel;
		num++;
		result[num] = Priority;
		num++;
		// The label goes right after the three header bytes. The next line moves num past it
		// before the flags are written.
		mt.csd(nd.ctc(h.aw.asp(), Label), result, num);
		num += Module1.rj<int>(-1045653399);
		// Each flag takes a whole byte, 1 or 0, not a single bit. Flags must hold at least seven
		// entries or indexing throws, and any entries beyond seven are not sent.
		for (int i = 0; i < 7; i++)
		{
			result[num + i] = (Flags[i] ? ((byte)1) : ((byte)0));
		}
		num += 7;
		// Only Buffer[0] is sent. Markers likewise needs at least two entries.
		for (int j = 0; j < 1; j++)
		{
			result[num + j] = Buffer[j];
		}
		num++;
		for (int k = 0; k < 2; k++)
		{
			result[num + k] = (Markers[k] ? ((byte)1) : ((byte)0));
		}
		num += 2;
		return result;
	}

	/// <summary>
	/// Loops over the array's own length, so a replaced Flags array is filled in full.
	/// </summary>
	internal void WriteFlags(bool b)
	{
		for (int i = 0; i < Flags.Length; i++)
		{
			Flags[i] = b;
		}
	}

	internal void WriteBuffer(byte b)
	{
		for (int i = 0; i < Buffer.Length; i++)
		{
			Buffer[i] = b;
		}
	}

	internal void WriteMarkers(bool b)
	{
		for (int i = 0; i < Markers.Length; i++)
		{
			Markers[i] = b;
		}
	}
}
