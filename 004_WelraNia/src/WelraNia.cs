using System;
using System.Runtime.CompilerServices;
#pragma warning disable 1591

internal class FlagRecord
{
	private const int FlagLength = 1;

	private const int TitleLength = 32;

	private const int AuthorLength = 32;

	private bool isLoaded;

	private bool isHidden;

	private bool isLocked;

	private bool isDirty;

	private string title = string.Empty;

	private string author = string.Empty;

	internal bool IsLoaded
	{
		get
		{
			return isLoaded;
		}
		private set
		{
			isLoaded = value;
		}
	}

	internal bool IsHidden
	{
		get
		{
			return isHidden;
		}
		private set
		{
			isHidden = value;
		}
	}

	internal bool IsLocked
	{
		get
		{
			return isLocked;
		}
		private set
		{
			isLocked = value;
		}
	}

	internal bool IsDirty
	{
		get
		{
			return isDirty;
		}
		private set
		{
			isDirty = value;
		}
	}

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

	internal string Author
	{
		get
		{
			return author;
		}
		private set
		{
			author = value;
		}
	}
}

internal class BitmaskDecoder
{
	private const int LabelLength = 12;

	private const int MaskByteCount = 10;

	private string label = string.Empty;

	internal bool[] bits = new bool[Module1.rl<int>(375373511)];

	internal bool[] mask = new bool[Module1.rb<int>(-1904024611)];

	internal string Label
	{
		get
		{
			return label;
		}
		private set
		{
			label = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public BitmaskDecoder()
	{
	}
}

internal class RecordEncoder
{
	private const BlobFormat DefaultFormat = BlobFormat.Record;

	private const int TextLength = 12;

	private const int FlagCount = 5;

	private const int ModeLength = 1;

	private const int LevelLength = 1;

	private const int RecordLength = 19;

	private readonly string text;

	private bool[] flags = new bool[5];

	private byte mode = (byte)Module1.qx<int>(-1346163821);

	private byte level = (byte)Module1.qx<int>(-1346163821);

	internal string Text => text;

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

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal RecordEncoder(string b)
	{
		text = b;
	}
}
#pragma warning restore 1591
