using System;
using System.Collections.Generic;
using System.Threading.Tasks;

internal class NativeMenuMethods
{
	internal const int MaxUShort = 65535;

	internal const int WmSysCommand = 274;

	internal const int MenuSeparatorFlag = 2048;

	internal const int MenuByPositionFlag = 1024;

	internal static readonly int CustomMessageId;

	[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessage")]
	internal static extern bool PostMessage(nint hWnd, int msg, nint wParam, nint lParam);

	[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
	internal static extern int RegisterWindowMessage(string message);

	[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
	internal static extern nint GetSystemMenu(nint hWnd, bool revert);

	[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "InsertMenu")]
	internal static extern bool InsertMenu(nint menu, int position, int flags, int newItemId, string newItem);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static NativeMenuMethods()
	{
		CustomMessageId = hx.cie(Module1.rk<string>(1302265619));
	}
}
internal class TabContentPair
{
	private readonly WelraNia.View.ITabContent first;

	private readonly WelraNia.View.ITabContent second;

	internal WelraNia.View.ITabContent First => first;

	internal WelraNia.View.ITabContent Second => second;

	internal TabContentPair(WelraNia.View.ITabContent first, WelraNia.View.ITabContent second)
	{
		this.first = first;
		this.second = second;
	}

	internal async Task LoadFirstAsync()
	{
		await Accessors.aj.anx(Accessors.aj.any(this));
		await Accessors.aj.anx(Accessors.aj.anz(this));
	}

	internal async Task LoadSecondAsync()
	{
		await Accessors.aj.anv(Accessors.aj.any(this));
		await Accessors.aj.anv(Accessors.aj.anz(this));
	}
}
internal static class ChunkReader
{
	private class DataChunk
	{
		private uint id;

		private readonly uint expectedCount;

		private uint receivedCount;

		private byte[] payload;

		private DateTime lastUpdate;

		internal uint Id
		{
			get
			{
				return id;
			}
			private set
			{
				id = value;
			}
		}

		internal byte[] Payload
		{
			get
			{
				return payload;
			}
			private set
			{
				payload = value;
			}
		}

		internal DateTime LastUpdate
		{
			get
			{
				return lastUpdate;
			}
			private set
			{
				lastUpdate = value;
			}
		}

		internal DataChunk(uint chunkId, uint count, uint length)
		{
			ly.crk(this, chunkId);
			expectedCount = count;
			receivedCount = 0u;
			kz.cov(this, Helpers.ce.bjx());
			lz.crl(this, new byte[(int)length]);
		}

		internal void AppendData(byte[] source, int sourceOffset, uint targetOffset, uint length)
		{
			ma.crm(source, sourceOffset, fr.cbi(this), targetOffset, length);
			receivedCount++;
			kz.cov(this, Helpers.ce.bjx());
		}

		internal bool IsComplete()
		{
			return expectedCount == receivedCount;
		}
	}

	private static readonly Dictionary<uint, DataChunk> Chunks = new Dictionary<uint, DataChunk>();

	internal static bool TryReadChunk(byte[] data, out byte[] payload)
	{
		if (data == null || data.Length < 24)
		{
			payload = null;
			return false;
		}
		int offset = 4;
		uint packetId = lv.crh(data, offset);
		offset += 4;
		uint fragmentCount = lv.crh(data, offset);
		offset += 4;
		uint packetLength = lv.crh(data, offset);
		offset += 4;
		uint fragmentOffset = lv.crh(data, offset);
		offset += 4;
		uint fragmentLength = lv.crh(data, offset);
		offset += 4;
		if (packetLength > int.MaxValue || fragmentLength > (uint)(data.Length - offset))
		{
			payload = null;
			return false;
		}
		DataChunk packet;
		if (!Chunks.TryGetValue(packetId, out packet))
		{
			if (fragmentOffset > packetLength || fragmentLength > packetLength - fragmentOffset)
			{
				payload = null;
				return false;
			}
			packet = (DataChunk)lw.cri(packetId, fragmentCount, packetLength);
			Chunks.Add(packetId, packet);
		}
		uint bufferLength = (uint)packet.Payload.Length;
		if (fragmentOffset > bufferLength || fragmentLength > bufferLength - fragmentOffset)
		{
			payload = null;
			return false;
		}
		lx.crj(packet, data, offset, fragmentOffset, fragmentLength);
		if (Converters.cp.bpz(packet))
		{
			payload = fr.cbh(packet);
			Chunks.Remove(packetId);
			return true;
		}
		payload = null;
		return false;
	}
}
