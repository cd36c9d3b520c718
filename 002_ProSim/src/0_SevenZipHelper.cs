/*
 * Supplies parts of an LZ-style decompressor and some byte-buffer helpers. DecodeLiteral rebuilds
 * one byte bit by bit from a range decoder. LzState tracks what kind of packet came last.
 * OutWindow keeps decoded bytes in a circular buffer, copies back-references out of it and writes
 * them to a stream in chunks. SetWindowSize must run before Attach, because Attach releases and
 * clears the existing buffer.
 */
using System.IO;

internal partial class Module1
{
	internal partial class Decoders
	{
		internal partial class LiteralCoding
		{
			internal partial struct LiteralDecoder
			{
				/// <summary>
				/// Builds the byte in symbol, which starts at 1 so that after eight bits it holds
				/// 256..511 and the cast keeps the low eight. While the decoded bits match
				/// matchByte's top bits, each bit uses Probs at ((1 + matchBit) &lt;&lt; 8) +
				/// symbol, that is 256 + symbol or 512 + symbol. On the first mismatch the
				/// remaining bits use Probs[symbol]. Example: a top match bit of 1 reads
				/// Probs[513]; a result of 0 makes symbol 2, and the other seven bits use
				/// Probs[2..255].
				/// </summary>
				internal byte DecodeLiteral(RangeDecoder rangeDecoder, byte matchByte)
				{
					uint symbol = 1u;
					do
					{
						uint matchBit = (uint)(matchByte >> 7) & 1u;
						matchByte <<= 1;
						uint bit = Probs[(1 + (int)matchBit << 8) + (int)symbol].gw(rangeDecoder);
						symbol = (symbol << 1) | bit;
						if (matchBit != bit)
						{
							while (symbol < 256)
							{
								symbol = (symbol << 1) | Probs[(int)symbol].gw(rangeDecoder);
							}
							break;
						}
					}
					while (symbol < 256);
					return (byte)symbol;
				}
			}
		}
	}

	/// <summary>
	/// Position is the next write index and FlushStart is the first byte not yet written to Stream,
	/// so the bytes between them are pending; Position returns to 0 only through Flush.
	/// </summary>
	internal class OutWindow
	{
		internal byte[] Buffer;

		internal uint Position;

		internal Stream Stream;

		internal uint FlushStart;

		internal uint WindowSize;

		/// <summary>
		/// Allocates a new array only when the size changes, but both indices restart at 0 either
		/// way.
		/// </summary>
		internal void SetWindowSize(uint windowSize)
		{
			if (WindowSize != windowSize)
			{
				Buffer = new byte[(int)windowSize];
			}
			WindowSize = windowSize;
			Position = 0u;
			FlushStart = 0u;
		}

		/// <summary>
		/// Release flushes pending bytes to the previous stream and zeroes Buffer, so SetWindowSize
		/// must have created it. When solid is true the indices carry over; otherwise output
		/// restarts at 0.
		/// </summary>
		internal void Attach(Stream stream, bool solid)
		{
			Release();
			Stream = stream;
			if (!solid)
			{
				FlushStart = 0u;
				Position = 0u;
			}
		}

		internal void Release()
		{
			Flush();
			Stream = null;
			System.Buffer.BlockCopy(new byte[Buffer.Length], 0, Buffer, 0, Buffer.Length);
		}

		/// <summary>
		/// Writes Buffer[FlushStart..Position) and wraps Position to 0 once it has reached
		/// WindowSize. With nothing pending it returns before touching Stream, so a first Attach
		/// with no stream does not write.
		/// </summary>
		internal void Flush()
		{
			uint size = Position - FlushStart;
			if (size == 0)
			{
				return;
			}
			Stream.Write(Buffer, (int)FlushStart, (int)size);
			if (Position >= WindowSize)
			{
				Position = 0u;
			}
			FlushStart = Position;
		}

		/// <summary>
		/// Distance 0 means the byte just written. If the unsigned subtraction goes below zero it
		/// wraps to a huge value, and adding WindowSize brings it back into range. For example,
		/// WindowSize 16, Position 2 and distance 4 give 2^32 - 3, then 13.
		/// </summary>
		internal void CopyMatch(uint distance, uint len)
		{
			uint source = Position - distance - 1;
			if (source >= WindowSize)
			{
				source += WindowSize;
			}
			// Copying one byte at a time lets len exceed distance + 1, because the source then
			// reads bytes this loop just wrote; distance 0 with len 5 repeats the last byte five
			// times.
			for (; len > 0; len--)
			{
				if (source >= WindowSize)
				{
					source = 0u;
				}
				Buffer[(int)Position++] = Buffer[(int)source++];
				if (Position >= WindowSize)
				{
					Flush();
				}
			}
		}

		/// <summary>
		/// Flushing as soon as the buffer fills brings Position back to 0 before the next write.
		/// </summary>
		internal void PutByte(byte b)
		{
			Buffer[(int)Position++] = b;
			if (Position >= WindowSize)
			{
				Flush();
			}
		}

		/// <summary>
		/// Uses the same wrapped index as CopyMatch; distance 0 returns the most recent byte.
		/// </summary>
		internal byte GetByteAt(uint distance)
		{
			uint source = Position - distance - 1;
			if (source >= WindowSize)
			{
				source += WindowSize;
			}
			return Buffer[(int)source];
		}
	}

	/// <summary>
	/// Stays within 0..11 when changed only through these methods. Values below 7 follow a literal.
	/// Each setter picks its higher code (10 or 11) when the previous state was already 7 or more.
	/// </summary>
	internal struct LzState
	{
		internal uint State;

		internal void ResetState()
		{
			State = 0u;
		}

		/// <summary>
		/// 0-3 go to 0, 4-9 drop by 3 and 10-11 drop by 6, so 7 becomes 4 and 11 becomes 5, and
		/// every state lands in 0..6.
		/// </summary>
		internal void AdvanceState()
		{
			if (State < 4)
			{
				State = 0u;
			}
			else if (State < 10)
			{
				State -= 3u;
			}
			else
			{
				State -= 6u;
			}
		}

		internal void SetMatchState()
		{
			State = (uint)((State >= 7) ? 10 : 7);
		}

		internal void SetRepState()
		{
			State = (uint)((State >= 7) ? 11 : 8);
		}

		/// <summary>
		/// Gives 9 after a literal state, but shares 11 with SetRepState otherwise.
		/// </summary>
		internal void SetShortRepState()
		{
			State = (uint)((State >= 7) ? 11 : 9);
		}

		internal bool IsLiteralState()
		{
			return State < 7;
		}
	}
}
/// <summary>
/// The pointer writes use the machine's native byte order and need 8 or 4 bytes available from
/// offset, then advance offset by that width.
/// </summary>
internal class LittleEndianCodec
{
	internal unsafe static void WriteUInt64(ulong value, byte[] buffer, ref int offset)
	{
		fixed (byte* pointer = &buffer[offset])
		{
			*(long*)pointer = (long)value;
		}
		offset += 8;
	}

	internal unsafe static void WriteInt32(int value, byte[] buffer, ref int offset)
	{
		fixed (byte* pointer = &buffer[offset])
		{
			*(int*)pointer = value;
		}
		offset += 4;
	}

	internal unsafe static void WriteUInt32(uint value, byte[] buffer, ref int offset)
	{
		fixed (byte* pointer = &buffer[offset])
		{
			*(int*)pointer = (int)value;
		}
		offset += 4;
	}

	internal static void WriteByte(byte value, byte[] buffer, ref int offset)
	{
		buffer[offset] = value;
		offset++;
	}

	internal static void WriteBoolean(bool value, byte[] buffer, ref int offset)
	{
		buffer[offset] = (byte)(value ? 1 : 0);
		offset++;
	}

	internal unsafe static void WriteDouble(double value, byte[] buffer, ref int offset)
	{
		// Reinterprets the double's bits as a long without conversion and passes them on;
		// ConstantHolders.Constant determines how far offset moves.
		ConstantHolders.Constant(*(long*)(&value), buffer, ref offset);
	}

	internal unsafe static void WriteSingle(float value, byte[] buffer, ref int offset)
	{
		Counter.CounterInstance(*(int*)(&value), buffer, ref offset);
	}

	internal static sbyte ReadSByte(byte[] buffer, ref int offset)
	{
		sbyte value = (sbyte)buffer[offset];
		offset++;
		return value;
	}

	internal static int ReadInt32(byte[] buffer, ref int offset)
	{
		// Advances offset by four itself after Adapter.AdapterInstance reads at the current
		// offset.
		int value = Adapter.AdapterInstance(buffer, offset);
		offset += 4;
		return value;
	}
}
/// <summary>
/// Derived classes alone set the two int values. Each WriteSelected helper passes first when
/// selectFirst is true, else second, to a per-type writer with the same buffer and ref offset, so
/// offset moves as that writer moves it.
/// </summary>
internal abstract class TickReaderBase
{
	private int primaryValue;

	private int secondaryValue;

	internal int PrimaryValue
	{
		get
		{
			return primaryValue;
		}
		private protected set
		{
			primaryValue = value;
		}
	}

	internal int SecondaryValue
	{
		get
		{
			return secondaryValue;
		}
		private protected set
		{
			secondaryValue = value;
		}
	}

	internal abstract int GetPrimaryCode(byte[] p0);

	internal abstract int GetSecondaryCode(byte[] p0);

	internal abstract int GetTertiaryCode(byte[] p0);

	protected void WriteSelectedInt64(bool selectFirst, long first, long second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			ConstantHolders.Constant(first, buffer, ref offset);
		}
		else
		{
			ConstantHolders.Constant(second, buffer, ref offset);
		}
	}

	protected void WriteSelectedUInt64(bool selectFirst, ulong first, ulong second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			Notifier.NotifierInstance(first, buffer, ref offset);
		}
		else
		{
			Notifier.NotifierInstance(second, buffer, ref offset);
		}
	}

	protected void WriteSelectedInt32(bool selectFirst, int first, int second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			Counter.CounterInstance(first, buffer, ref offset);
		}
		else
		{
			Counter.CounterInstance(second, buffer, ref offset);
		}
	}

	protected void WriteSelectedUInt32(bool selectFirst, uint first, uint second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			Logger.LoggerInstance(first, buffer, ref offset);
		}
		else
		{
			Logger.LoggerInstance(second, buffer, ref offset);
		}
	}

	protected void WriteSelectedInt16(bool selectFirst, short first, short second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			Tracker.TrackerInstance(first, buffer, ref offset);
		}
		else
		{
			Tracker.TrackerInstance(second, buffer, ref offset);
		}
	}

	protected void WriteSelectedUInt16(bool selectFirst, ushort first, ushort second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			Decoder.DecoderInstance(first, buffer, ref offset);
		}
		else
		{
			Decoder.DecoderInstance(second, buffer, ref offset);
		}
	}

	protected void WriteSelectedSByte(bool selectFirst, sbyte first, sbyte second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			LengthAccessors.LengthAccessor(first, buffer, ref offset);
		}
		else
		{
			LengthAccessors.LengthAccessor(second, buffer, ref offset);
		}
	}

	protected void WriteSelectedByte(bool selectFirst, byte first, byte second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			Buffer.BufferInstance(first, buffer, ref offset);
		}
		else
		{
			Buffer.BufferInstance(second, buffer, ref offset);
		}
	}

	protected void WriteSelectedBoolean(bool selectFirst, bool first, bool second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			Router.RouterInstance(first, buffer, ref offset);
		}
		else
		{
			Router.RouterInstance(second, buffer, ref offset);
		}
	}

	protected void WriteSelectedDouble(bool selectFirst, double first, double second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			Builder.BuilderInstance(first, buffer, ref offset);
		}
		else
		{
			Builder.BuilderInstance(second, buffer, ref offset);
		}
	}

	protected void WriteSelectedSingle(bool selectFirst, float first, float second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			Channel.ChannelInstance(first, buffer, ref offset);
		}
		else
		{
			Channel.ChannelInstance(second, buffer, ref offset);
		}
	}

	protected void WriteSelectedString(bool selectFirst, string first, string second, byte[] buffer, ref int offset)
	{
		if (selectFirst)
		{
			Loader.LoaderInstance(first, buffer, ref offset);
		}
		else
		{
			Loader.LoaderInstance(second, buffer, ref offset);
		}
	}
}
/// <summary>
/// The constructor stores the name and both delegates for subclasses. isSealed and isReady start
/// false, and Enabled starts true.
/// </summary>
internal abstract class DataReceiver
{
	private protected System.Action<byte[], int> blockWriter;

	private protected System.Action finisher;

	private protected bool isSealed;

	private protected bool isReady;

	private protected string name;

	private bool enabled = true;

	internal bool Enabled
	{
		get
		{
			return enabled;
		}
		set
		{
			enabled = value;
		}
	}

	internal DataReceiver(string name, System.Action<byte[], int> blockWriter, System.Action finisher)
	{
		this.name = name;
		this.blockWriter = blockWriter;
		this.finisher = finisher;
	}

	internal abstract void Flush();

	internal abstract int ProcessBlock(byte[] p0, int p1);
}
/// <summary>
/// Only derived classes set the two lengths.
/// </summary>
internal abstract class ValueReaderBase
{
	private int firstLength;

	private int secondLength;

	internal int FirstLength
	{
		get
		{
			return firstLength;
		}
		private protected set
		{
			firstLength = value;
		}
	}

	internal int SecondLength
	{
		get
		{
			return secondLength;
		}
		private protected set
		{
			secondLength = value;
		}
	}

	internal abstract int ComputeHash(byte[] p0);
}
