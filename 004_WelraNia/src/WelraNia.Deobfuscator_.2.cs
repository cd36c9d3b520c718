using System.Text;

internal class PacketEncoder
{
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal PacketEncoder(string b)
	{
		this.text = b;
	}

	private const PacketType Type = PacketType.HundredFour;

	
	private const int TextLength = 12;

	private const int ModeLength = 1;

	private const int BodyLength = 13;

	private readonly string text;

	
	internal string Text
	{
		get
		{
			return this.text;
		}
	}

	
	internal byte Mode
	{
		get
		{
			return this.mode;
		}
		set
		{
			this.mode = value;
		}
	}

	private byte mode = (byte)Module1.qg<int>(826350548);

	
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal byte[] Encode()
	{
		int offset = 0;
		byte[] result = PacketBuilder.Create(Type, BodyLength, ref offset);
		Encoding.ASCII.GetBytes(this.Text).CopyTo(result, offset);
		offset += TextLength;
		result[offset] = this.Mode;
		offset += ModeLength;
		return result;
	}
}
