using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WelraNia.Bridge.Device;
using WelraNia.Common;

internal class UdpDeviceLink
{
	internal const int LengthPrefixSize = 4;

	internal const int HeaderSize = 6;

	internal const int ProbeSize = 12;

	private const int StateFlagCount = 3;

	private const int DeviceNameFieldSize = 32;

	private const int ReceiveLoopPollDelayMs = 10;

	private static readonly FlagSet FlagSetTemplate = new FlagSet();

	private static readonly DeviceRecordList DeviceRecordListTemplate = new DeviceRecordList();

	private static readonly BitGrid BitGridTemplate = new BitGrid();

	private static readonly DfuDescriptorList DfuDescriptorListTemplate = new DfuDescriptorList();

	private static readonly DfuHeader DfuHeaderTemplate = new DfuHeader();

	static UdpDeviceLink()
	{
		IsLinkEnabled = false;
		IsSimulatorPaused = false;
		AppDomain.CurrentDomain.ProcessExit += (sender, e) => ApplicationState.IsShuttingDown = true;
	}

	internal UdpDeviceLink(int listeningPort, int callbackPort)
	{
		// Both endpoints are loopback, and the one client bound to listeningPort also sends
		// everything to callbackPort.
		this.ReceiveEndPoint = new IPEndPoint(IPAddress.Loopback, listeningPort);
		this.SendEndPoint = new IPEndPoint(IPAddress.Loopback, callbackPort);
		this._cTS = new CancellationTokenSource();
		this._receiver = new UdpClient(this.ReceiveEndPoint);
		Task.Run(() => this.UDP_IN(), this._cTS.Token);
	}

	internal static bool IsLinkEnabled
	{
		get;
		set;
	}

	internal static bool IsSimulatorPaused
	{
		get;
		set;
	}

	internal static Func<Task> StartupHook
	{
		get;
		set;
	}

	internal static Func<FlagSet, Task> OnDeviceChanged
	{
		get;
		set;
	}

	internal static Func<PayloadReader, Task> OnPayload
	{
		get;
		set;
	}

	internal static Action OnReset
	{
		get;
		set;
	}

	internal static Func<DeviceConfigPayload, Task> OnConfigChanged
	{
		get;
		set;
	}

	internal static Func<BitGrid, Task> OnFrame
	{
		get;
		set;
	}

	internal static Func<Packet, Task> OnDeviceAdded
	{
		get;
		set;
	}

	internal static Func<TargetKind, Task> OnDeviceRemoved
	{
		get;
		set;
	}

	internal static Func<DfuHeader, Task> OnStatusUpdate
	{
		get;
		set;
	}

	/// <summary>
	/// Stops the link. The one-byte datagram to our own listening endpoint wakes the pending
	/// ReceiveAsync so UDP_IN sees _isStopping. The client is closed only after the loop has ended,
	/// because a failed receive makes UDP_IN retry rather than exit unless the process is shutting
	/// down.
	/// </summary>
	internal async Task StartListeningAsync()
	{
		this._isStopping = true;
		this._cTS.Cancel(false);
		await this._receiver.SendAsync(new byte[] { 1 }, 1, this.ReceiveEndPoint);
		await Task.Run(() => this.WaitForReceiveLoopAsync());
		this._receiver.Close();
	}

	/// <summary>
	/// The first 4 bytes hold the command code and the payload follows. The caller's offset grows
	/// by 4, so callers start at 0. For example, payloadLength 3 gives 7 bytes with the payload at
	/// 4..6.
	/// </summary>
	internal static byte[] CreateFramedBuffer(CommandCode command, int payloadLength, ref int offset)
	{
		byte[] buffer = new byte[LengthPrefixSize + payloadLength];
		BitConverter.GetBytes((int)command).CopyTo(buffer, 0);
		offset += LengthPrefixSize;
		return buffer;
	}

	private static byte[] CreateCommand(CommandCode command, byte[] payload = null)
	{
		int offset = 0;
		byte[] buffer = CreateFramedBuffer(command, payload != null ? payload.Length : 0, ref offset);
		if (payload != null)
		{
			Array.Copy(payload, 0, buffer, offset, payload.Length);
		}
		return buffer;
	}

	/// <summary>
	/// Before the first heartbeat _latestHeartBeat is MinValue, so this is false and every gated
	/// send is dropped.
	/// </summary>
	private bool IsDeviceResponding()
	{
		return DateTime.Now - this._latestHeartBeat < TimeSpan.FromMilliseconds(UdpDeviceLink.HeartbeatWatchdogThresholdMs);
	}

	/// <summary>
	/// Send errors are swallowed, and callers get no sign of failure.
	/// </summary>
	private async Task SendDatagramAsync(byte[] data)
	{
		try
		{
			await this._receiver.SendAsync(data, data.Length, this.SendEndPoint);
		}
		catch
		{
		}
	}

	/// <summary>
	/// UDP_IN passes only datagrams of at least 4 bytes here. Unknown codes are ignored.
	/// </summary>
	private async Task PROCESSOR(byte[] r)
	{
		CommandCode command = (CommandCode)BitConverter.ToInt32(r, 0);
		switch (command)
		{
			case CommandCode.Heartbeat:
			{
				bool firstContact = this._latestHeartBeat == DateTime.MinValue;
				// This is stamped before the hook runs, so sends made inside StartupHook already
				// pass IsDeviceResponding.
				this._latestHeartBeat = DateTime.Now;
				await this.SendDatagramAsync(CreateCommand(CommandCode.HeartbeatAck));
				if (firstContact && StartupHook != null)
				{
					await StartupHook();
				}
				break;
			}
			case CommandCode.DeviceChanged:
				if (OnDeviceChanged != null)
				{
					await OnDeviceChanged((FlagSet)FlagSetTemplate.Parse(r));
				}
				break;
			case CommandCode.DeviceList:
				await DeviceRegistry.ApplyAsync((DeviceRecordList)DeviceRecordListTemplate.Parse(r));
				break;
			case CommandCode.DfuDescriptors:
				await FirmwareUpdater.HandleDescriptorsAsync((DfuDescriptorList)DfuDescriptorListTemplate.Parse(r));
				break;
			case CommandCode.Frame:
				if (OnFrame != null)
				{
					await OnFrame((BitGrid)BitGridTemplate.Parse(r));
				}
				break;
			case CommandCode.DeviceAdded:
				if (OnDeviceAdded != null)
				{
					await OnDeviceAdded((Packet)new Packet().Parse(r));
				}
				break;
			case CommandCode.DeviceRemoved:
				// The datagram must be exactly 8 bytes, the code plus a 4-byte kind. Any other
				// length is ignored.
				if (r.Length == 8 && OnDeviceRemoved != null)
				{
					TargetKind kind = (TargetKind)BitConverter.ToInt32(r, 4);
					await OnDeviceRemoved(kind);
				}
				break;
			case CommandCode.Status:
				if (OnStatusUpdate != null)
				{
					await OnStatusUpdate((DfuHeader)DfuHeaderTemplate.Parse(r));
				}
				break;
			case CommandCode.Payload:
				if (OnPayload != null)
				{
					await OnPayload((PayloadReader)new PayloadReader().Parse(r));
				}
				break;
			case CommandCode.Config:
			{
				byte[] payload = null;
				if (PacketReader.TryGetPayload(r, ref payload) && OnConfigChanged != null)
				{
					// Only the extracted payload is parsed, not the whole datagram.
					await OnConfigChanged((DeviceConfigPayload)new DeviceConfigPayload().Parse(payload));
				}
				break;
			}
			case CommandCode.Reset:
				if (OnReset != null)
				{
					OnReset();
				}
				break;
		}
	}

	/// <summary>
	/// The next heartbeat counts as first contact again and reruns StartupHook.
	/// </summary>
	public void ResetLastSeen()
	{
		this._latestHeartBeat = DateTime.MinValue;
	}

	/// <summary>
	/// Writes 3 bytes, each 0 or 1, in the order connected, paused, in flight.
	/// </summary>
	private void WriteStateFlags(byte[] buffer, ref int offset)
	{
		buffer[offset] = (byte)(SimulatorStatus.Current.IsConnected ? 1 : 0);
		buffer[offset + 1] = (byte)(SimulatorStatus.Current.IsPaused ? 1 : 0);
		buffer[offset + 2] = (byte)(SimulatorStatus.Current.IsInFlight ? 1 : 0);
		offset += StateFlagCount;
	}

	internal async Task ReceiveLoopAsync()
	{
		if (!IsLinkEnabled || !this.IsDeviceResponding())
		{
			return;
		}
		// Identity layout is code(4), flags(3), character count(2), then UTF-8 name bytes. For
		// "PC1" that is 4+3+2+3 = 12 bytes.
		string name = Environment.MachineName;
		byte[] nameBytes = Encoding.UTF8.GetBytes(name);
		ushort nameLength = (ushort)nameBytes.Length;
		ushort charCount = (ushort)name.Length;
		int offset = 0;
		byte[] buffer = CreateFramedBuffer(CommandCode.Identity, 2 + nameLength + StateFlagCount, ref offset);
		this.WriteStateFlags(buffer, ref offset);
		BitConverter.GetBytes(charCount).CopyTo(buffer, offset);
		offset += 2;
		nameBytes.CopyTo(buffer, offset);
		await this.SendDatagramAsync(buffer);
	}

	internal async Task ApplyConfigAsync(Configuration configuration)
	{
		if (!IsLinkEnabled || !this.IsDeviceResponding())
		{
			return;
		}
		int offset = 0;
		byte[] buffer = CreateFramedBuffer(CommandCode.State, StateFlagCount, ref offset);
		this.WriteStateFlags(buffer, ref offset);
		await this.SendDatagramAsync(buffer);
	}

	internal async Task RequestDevicesAsync(bool broadcast, DeviceType deviceType = DeviceType.All, uint serial = uint.MaxValue, string name = null)
	{
		if (!IsLinkEnabled || !this.IsDeviceResponding())
		{
			return;
		}
		int offset = 0;
		// The payload is 41 bytes: broadcast flag(1), type(4), serial(4) and a zero-padded 32-byte
		// ASCII name. A name over 32 bytes makes CopyTo throw.
		byte[] buffer = CreateFramedBuffer(CommandCode.DeviceQuery, 1 + 4 + 4 + DeviceNameFieldSize, ref offset);
		buffer[offset] = (byte)(broadcast ? 1 : 0);
		offset++;
		BitConverter.GetBytes((uint)deviceType).CopyTo(buffer, offset);
		offset += 4;
		BitConverter.GetBytes(serial).CopyTo(buffer, offset);
		offset += 4;
		if (!string.IsNullOrEmpty(name))
		{
			Encoding.ASCII.GetBytes(name).CopyTo(buffer, offset);
		}
		await this.SendDatagramAsync(buffer);
	}

	internal async Task SendCommandAsync(SettingsRecord record)
	{
		if (!IsLinkEnabled || !this.IsDeviceResponding())
		{
			return;
		}
		await this.SendDatagramAsync(record.ToBytes());
	}

	internal async Task SendFrameAsync(TextBlob frame)
	{
		if (!IsLinkEnabled || !this.IsDeviceResponding())
		{
			return;
		}
		await this.SendDatagramAsync(frame.ToBytes());
	}

	internal async Task SendStatusAsync(SecondaryPayload status)
	{
		if (!IsLinkEnabled || !this.IsDeviceResponding())
		{
			return;
		}
		await this.SendDatagramAsync(status.ToBytes());
	}

	internal async Task SendHeartbeatAsync(EncodedPayload heartbeat)
	{
		if (!IsLinkEnabled || !this.IsDeviceResponding())
		{
			return;
		}
		await this.SendDatagramAsync(heartbeat.ToBytes());
	}

	internal async Task SendEventAsync(EncodedPayloadReader eventPayload)
	{
		if (!IsLinkEnabled || !this.IsDeviceResponding())
		{
			return;
		}
		await this.SendDatagramAsync(eventPayload.ToBytes());
	}

	internal async Task ProcessCommandAsync(EncodedPayload2 command)
	{
		if (!IsLinkEnabled || !this.IsDeviceResponding())
		{
			return;
		}
		await this.SendDatagramAsync(command.ToBytes());
	}

	internal async Task SendLoadRequestAsync(LoadRequest request)
	{
		if (!IsLinkEnabled || !this.IsDeviceResponding())
		{
			return;
		}
		int offset = 0;
		// The datagram is 8 bytes, the code plus the request value.
		byte[] buffer = CreateFramedBuffer(CommandCode.Load, 4, ref offset);
		BitConverter.GetBytes((uint)request).CopyTo(buffer, offset);
		await this.SendDatagramAsync(buffer);
	}

	/// <summary>
	/// This is sent without the heartbeat gate, since it is what precedes the first heartbeat.
	/// </summary>
	internal async Task ConnectAsync(bool resetLastSeen = true)
	{
		if (resetLastSeen)
		{
			this._latestHeartBeat = DateTime.MinValue;
		}
		await this.SendDatagramAsync(CreateCommand(CommandCode.Connect));
	}

	internal async Task SetPowerAsync(bool on)
	{
		await this.SendDatagramAsync(CreateCommand(CommandCode.Power, new byte[] { (byte)(on ? 1 : 0) }));
	}

	/// <summary>
	/// Marks the simulator paused and powers off before sending. The layout is header(6,
	/// zero-padded if shorter), name length(2), description length(2), name, description. Name "AB"
	/// with description "xyz" gives 4+6+4+2+3 = 19 bytes.
	/// </summary>
	internal async Task SendNamedPayloadAsync(byte[] header, string name, string description)
	{
		byte[] nameBytes = Encoding.ASCII.GetBytes(name);
		IsSimulatorPaused = true;
		await this.SetPowerAsync(false);
		byte[] descriptionBytes = Encoding.UTF8.GetBytes(description);
		ushort nameLength = (ushort)nameBytes.Length;
		ushort descriptionLength = (ushort)descriptionBytes.Length;
		int offset = 0;
		byte[] buffer = CreateFramedBuffer(CommandCode.NamedPayload, HeaderSize + 4 + nameLength + descriptionLength, ref offset);
		Array.Copy(header, 0, buffer, offset, Math.Min(HeaderSize, header.Length));
		offset += HeaderSize;
		BitConverter.GetBytes(nameLength).CopyTo(buffer, offset);
		offset += 2;
		BitConverter.GetBytes(descriptionLength).CopyTo(buffer, offset);
		offset += 2;
		Array.Copy(nameBytes, 0, buffer, offset, nameLength);
		offset += nameLength;
		Array.Copy(descriptionBytes, 0, buffer, offset, descriptionLength);
		await this.SendDatagramAsync(buffer);
	}

	internal async Task DisconnectAsync()
	{
		await this.SendDatagramAsync(CreateCommand(CommandCode.Disconnect));
	}

	internal async Task PollDevicesAsync()
	{
		await this.SendDatagramAsync(CreateCommand(CommandCode.Poll));
		// Clears the pause flag that SendNamedPayloadAsync sets.
		IsSimulatorPaused = false;
	}

	private async Task UDP_IN()
	{
		while (true)
		{
			byte[] bytes = null;
			try
			{
				UdpReceiveResult result = await this._receiver.ReceiveAsync();
				bytes = result.Buffer;
			}
			catch
			{
			}
			// A receive failure leaves bytes null. The loop retries unless ProcessExit has set
			// IsShuttingDown.
			if (bytes == null)
			{
				if (ApplicationState.IsShuttingDown)
				{
					break;
				}
				continue;
			}
			// The stop request is seen only once some datagram arrives, and this path alone sets
			// _receiveLoopEnded.
			if (this._isStopping)
			{
				this._receiveLoopEnded = true;
				break;
			}
			if (IsLinkEnabled && bytes.Length >= LengthPrefixSize)
			{
				// This is awaited inline, so datagrams are handled one at a time in arrival order.
				try
				{
					await this.PROCESSOR(bytes);
				}
				catch
				{
				}
			}
		}
	}

	/// <summary>
	/// Polls every 10 ms until UDP_IN leaves through the stop path.
	/// </summary>
	private async Task WaitForReceiveLoopAsync()
	{
		while (!this._receiveLoopEnded)
		{
			await Task.Delay(ReceiveLoopPollDelayMs);
		}
	}

	private static readonly double HeartbeatWatchdogThresholdMs = 7500.0;

	private bool _isStopping;

	private bool _receiveLoopEnded;

	private readonly CancellationTokenSource _cTS;

	private DateTime _latestHeartBeat = DateTime.MinValue;

	private readonly UdpClient _receiver;

	private readonly IPEndPoint ReceiveEndPoint;

	private readonly IPEndPoint SendEndPoint;
}
