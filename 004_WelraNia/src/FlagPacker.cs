using System;
using System.Collections.Generic;
using System.Text;

internal class FlagPacker
{
	private const BlobFormat Format = BlobFormat.Default;
	private const int LabelLength = 6 * 2;
	private const int FlagCount = 5;
	private const int DefaultVersion = 1;
	private const int DefaultMinorVersion = 1;
	private const int PacketLength = 19;

	private readonly string _label;

	internal string Label
	{
		get { return _label; }
	}

	private bool[] _flags = new bool[FlagCount];

	internal bool[] Flags { get { return _flags; } set { _flags = value; } }
	private byte _version = DefaultVersion;

	internal byte Version { get { return _version; } set { _version = value; } }
	private byte _minorVersion = DefaultMinorVersion;

	internal byte MinorVersion { get { return _minorVersion; } set { _minorVersion = value; } }

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal FlagPacker(string b)
	{
		_label = b;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal byte[] Pack()
	{
		byte[] d;

		int b = 0x00;

		d = BufferFactory.Create(Format, PacketLength, ref b);
		Encoding.ASCII.GetBytes(Label).CopyTo(d, b);
		b += LabelLength;

		for (var e = 0; e < FlagCount;)
		{
			d[b + e] = Flags[e] ? ((byte)1) : ((byte)0);
			e++;
		}

		b += FlagCount;
		d[b] = Version;
		b++;
		d[b] = MinorVersion;
		b++;
		return d;
	}
}
