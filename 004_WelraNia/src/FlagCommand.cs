/*
 * Builds the byte form of a command with code Code104 and a 13-byte payload. CommandBuffer.Create
 * supplies the buffer and the starting offset by ref. The UTF-8 name goes into a 12-byte slot at
 * that offset, and the flags byte follows it.
 */
using System.Runtime.CompilerServices;
using System.Text;

internal class FlagCommand
{
	private const CommandCode Command = CommandCode.Code104;

	private const int NameSize = 12;

	private const int FlagsSize = 1;

	private const int PayloadSize = 13;

	private readonly string _name;

	/// <summary>
	/// Flags start at 1 unless a caller sets them before ToBytes.
	/// </summary>
	private byte _flags = 1;

	internal string Name
	{
		get
		{
			return _name;
		}
	}

	internal byte Flags
	{
		get
		{
			return _flags;
		}
		set
		{
			_flags = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal FlagCommand(string name)
    {
        _name = name;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] ToBytes()
    {
        int offset = 0;

        byte[] array = CommandBuffer.Create(Command, PayloadSize, ref offset);

        Encoding.UTF8.GetBytes(Name).CopyTo(array, offset);

        // Advances by the fixed 12-byte slot, not by the encoded length, so the flags byte always
        // lands right after the slot.
        offset += NameSize;

        array[offset] = Flags;

        offset++;

        return array;
    }
}
