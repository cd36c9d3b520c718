using System;
using System.Text;

internal class PacketHeader
{
	private bool isPrimaryFlag;
	private bool isSecondaryFlag;
	private bool isTertiaryFlag;
	private bool isQuaternaryFlag;
	private string primaryText = string.Empty;
	private string secondaryText = string.Empty;
	private const int FlagLength = 1;
	private const int PrimaryTextLength = 32;
	private const int SecondaryTextLength = 32;

	internal bool IsPrimaryFlag
	{
		get
		{
			return isPrimaryFlag;
		}
		private set
		{
			isPrimaryFlag = value;
		}
	}

	internal bool IsSecondaryFlag
	{
		get
		{
			return isSecondaryFlag;
		}
		private set
		{
			isSecondaryFlag = value;
		}
	}

	internal bool IsTertiaryFlag
	{
		get
		{
			return isTertiaryFlag;
		}
		private set
		{
			isTertiaryFlag = value;
		}
	}

	internal bool IsQuaternaryFlag
	{
		get
		{
			return isQuaternaryFlag;
		}
		private set
		{
			isQuaternaryFlag = value;
		}
	}

	internal string PrimaryText
	{
		get
		{
			return primaryText;
		}
		private set
		{
			primaryText = value;
		}
	}

	internal string SecondaryText
	{
		get
		{
			return secondaryText;
		}
		private set
		{
			secondaryText = value;
		}
	}

	internal PacketHeader Parse(byte[] b)
	{
		int d = 4;
		IsPrimaryFlag = b[d] == 1;
		d++;
		IsSecondaryFlag = b[d] == 1;
		d++;
		IsTertiaryFlag = b[d] == 1;
		d++;
		IsQuaternaryFlag = b[d] == 1;
		d++;
		PrimaryText = Encoding.ASCII.GetString(b, d, PrimaryTextLength).Trim('\0').Trim();
		d += PrimaryTextLength;
		if (string.IsNullOrEmpty(PrimaryText))
		{
			PrimaryText = Module1.rk<string>(1470935715);
		}
		SecondaryText = Encoding.ASCII.GetString(b, d, SecondaryTextLength).Trim('\0').Trim();
		if (string.IsNullOrEmpty(SecondaryText))
		{
			SecondaryText = Module1.qy<string>(-1217856650);
		}
		return this;
	}
}

internal class BitUnpacker
{
	private const int TitleLength = 12;

	private const int ByteCount = 10;

	private string title = string.Empty;

	internal bool[] bits = new bool[ByteCount * 8];

	internal bool[] spare = new bool[ByteCount * 8];

	internal string Title
	{
		get
		{
			return title;
		}
		private set
		{
			title = value;
		}
	}

	internal BitUnpacker Unpack(byte[] b)
	{
		int d = 4;
		Title = Encoding.ASCII.GetString(b, d, TitleLength).Trim('\0').Trim();
		d += TitleLength;
		bits.CopyTo(spare, 0);
		for (int e = 0; e < ByteCount; e++)
		{
			for (int o = 0; o < 8; o++)
			{
				bits[e * 8 + o] = ((b[d + e] >> o) & 1) == 1;
			}
		}
		return this;
	}
}

internal class PacketEncoder
{
	private readonly string name;

	private bool[] slots = new bool[SlotCount];

	private byte mode = (byte)Module1.ra<int>(1421605686);

	private byte level = (byte)Module1.rm<int>(183307640);

	private const ChunkKind Kind = ChunkKind.Configuration;

	private const int NameLength = 12;

	private const int SlotCount = 5;

	private const int ModeLength = 1;

	private const int LevelLength = 1;

	private const int PayloadLength = 19;

	internal PacketEncoder(string b)
	{
		name = b;
	}

	internal string Name
	{
		get
		{
			return name;
		}
	}

	internal bool[] Slots
	{
		get
		{
			return slots;
		}
		set
		{
			slots = value;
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

	internal byte Level
	{
		get
		{
			return level;
		}
		set
		{
			level = value;
		}
	}

	internal byte[] Encode()
	{
		int offset = 0;
		byte[] packet = Helpers.CreatePacket(Kind, PayloadLength, ref offset);
		byte[] nameBytes = Encoding.ASCII.GetBytes(Name);
		Array.Copy(nameBytes, 0, packet, offset, Math.Min(nameBytes.Length, NameLength));
		offset += NameLength;
		for (int e = 0; e < SlotCount; e++)
		{
			packet[offset + e] = (byte)(Slots[e] ? 1 : 0);
		}
		offset += SlotCount;
		packet[offset] = Mode;
		offset++;
		packet[offset] = Level;
		return packet;
	}
}
