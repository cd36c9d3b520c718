using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WelraNia.Bridge.Device;
using WelraNia.Common;

internal class UdpTransport
{
	internal const int PrefixLength = 4;
	internal const int HeaderLength = 6;
	internal const int ReservedLength = 12;
	const int StatusFlagCount = 3;

	static readonly RecordHeader _recordHeader = new RecordHeader();
	static readonly RecordParser _recordParser = new RecordParser();
	static readonly BitUnpacker _bitUnpacker = new BitUnpacker();
	static readonly DfuFileReader _dfuFileReader = new DfuFileReader();
	static readonly ConfigRecord _configRecord = new ConfigRecord();

	readonly UdpClient _client;
	readonly IPEndPoint _localEndPoint;
	readonly IPEndPoint _remoteEndPoint;
	readonly CancellationTokenSource _stopTokenSource;

	DateTime _lastReceived;
	bool _stopListen;
	bool _stopped;

	internal static bool IsActive { get; set; } = false;

	internal static bool IsClosing { get; set; } = false;

	internal static Func<Task> ReadyHandler { get; set; }

	internal static Func<RecordHeader, Task> ConnectionHandler { get; set; }

	internal static Func<FrameRouter, Task> StatusHandler { get; set; }

	internal static Action CloseHandler { get; set; }

	internal static Func<CommandMessage, Task> CommandHandler { get; set; }

	internal static Func<BitUnpacker, Task> EventNotifier { get; set; }

	internal static Func<PacketParser, Task> FrameHandler { get; set; }

	internal static Func<LinkState, Task> PacketHandler { get; set; }

	internal static Func<ConfigRecord, Task> ConfigHandler { get; set; }

	static UdpTransport()
	{
		AppDomain.CurrentDomain.ProcessExit += (sender, e) => IsClosing = true;
	}

	internal UdpTransport(int localPort, int remotePort)
	{
        _stopTokenSource = new CancellationTokenSource();
        _lastReceived = DateTime.MinValue;

        _localEndPoint = new IPEndPoint(IPAddress.Loopback, localPort);
        _remoteEndPoint = new IPEndPoint(IPAddress.Loopback, remotePort);

        _client = new UdpClient(_localEndPoint);
        Task.Run(new Func<Task>(ReceiveLoopAsync), _stopTokenSource.Token);
    }

	internal async Task StopAsync()
	{
		_stopListen = true;
		_stopTokenSource.Cancel(false);

		await _client.SendAsync(new byte[] { 1 }, 1, _localEndPoint);
		await Task.Run(new Func<Task>(WaitForStoppedAsync));

		_client.Close();
	}

	internal static byte[] CreateFrameBuffer(CommandIdentifier identifier, int dataSize, ref int len)
	{
		byte[] buffer = new byte[PrefixLength + dataSize];
		BitConverter.GetBytes((int)identifier).CopyTo(buffer, 0);
		len = len + PrefixLength;
		return buffer;
	}

    static byte[] BuildCommand(CommandIdentifier identifier, byte[] data = null)
    {
        int len = 0;
        byte[] buffer = CreateFrameBuffer(identifier, data != null ? data.Length : 0, ref len);
        if (data != null)
        {
            Array.Copy(data, 0, buffer, len, data.Length);
        }

        return buffer;
	}

    bool IsConnectionAlive()
	{
		return DateTime.Now - _lastReceived < TimeSpan.FromMilliseconds(2000);
    }

	async Task SendDatagramAsync(byte[] buffer)
	{
		try
		{
			await _client.SendAsync(buffer, buffer.Length, _remoteEndPoint);
		}
		catch
		{
		}
	}

	async Task HandleDatagramAsync(byte[] data)
	{
		CommandIdentifier command = (CommandIdentifier)BitConverter.ToInt32(data, 0);

		switch (command)
		{
			case CommandIdentifier.Start:
				if (_lastReceived == DateTime.MinValue && ReadyHandler != null)
				{
					await ReadyHandler();
				}
				_lastReceived = DateTime.Now;
				break;

			case CommandIdentifier.Keepalive:
				_lastReceived = DateTime.Now;
				break;

			case CommandIdentifier.Close:
				await SendDatagramAsync(BuildCommand(CommandIdentifier.Stop, null));
				CloseHandler?.Invoke();
				break;

			case CommandIdentifier.Connection:
				if (ConnectionHandler != null)
				{
					RecordHeader header = (RecordHeader)_recordHeader.Parse(data);
					await ConnectionHandler(header);
				}
				break;

			case CommandIdentifier.Record:
				await ((RecordParser)_recordParser.Parse(data)).ProcessAsync();
				break;

			case CommandIdentifier.Event:
				if (EventNotifier != null)
				{
					await EventNotifier((BitUnpacker)_bitUnpacker.Parse(data));
				}
				break;

			case CommandIdentifier.Frame:
				if (FrameHandler != null)
				{
					await FrameHandler((PacketParser)new PacketParser().Parse(data));
				}
				break;

			case CommandIdentifier.Configuration:
				if (ConfigHandler != null)
				{
					await ConfigHandler((ConfigRecord)_configRecord.Parse(data));
				}
				break;

			case CommandIdentifier.Status:
				if (StatusHandler != null)
				{
					await StatusHandler((FrameRouter)new FrameRouter().Parse(data));
				}
				break;

			case CommandIdentifier.Command:
				{
					byte[] payload = null;
					if (CommandHandler != null && PacketHelper.TryGetPayload(data, ref payload))
					{
						await CommandHandler((CommandMessage)new CommandMessage().Parse(payload));
					}
				}
				break;

			case CommandIdentifier.Firmware:
				await ((DfuFileReader)_dfuFileReader.Parse(data)).ProcessAsync();
				break;

			case CommandIdentifier.Link:
				if (data.Length == 8 && PacketHandler != null)
				{
					LinkState state = (LinkState)BitConverter.ToInt32(data, PrefixLength);
					await PacketHandler(state);
				}
				break;
		}
	}

	internal void ResetTimestamp()
	{
		_lastReceived = DateTime.MinValue;
	}

    void WriteStatusFlags(byte[] buffer, ref int len)
    {
        buffer[len] = (byte)(Utility.DeviceStatus.BrakeSystemLightOn ? 1 : 0);
        buffer[len + 1] = (byte)(Utility.DeviceStatus.MasterCaution ? 1 : 0);
        buffer[len + 2] = (byte)(Utility.DeviceStatus.MasterWarning ? 1 : 0);
        len = len + StatusFlagCount;
    }

    internal async Task RunKeepAliveAsync()
    {
        if (!IsActive || !IsConnectionAlive())
        {
            return;
        }

        string name = Environment.MachineName;
        byte[] nameBytes = Encoding.UTF8.GetBytes(name);
        ushort nameLength = (ushort)nameBytes.Length;
        ushort nameId = (ushort)name.Length;

        int len = 0;
        byte[] buffer = CreateFrameBuffer(CommandIdentifier.Keepalive, 2 + nameLength + StatusFlagCount, ref len);
        WriteStatusFlags(buffer, ref len);
        BitConverter.GetBytes(nameId).CopyTo(buffer, len);
        len += 2;
        nameBytes.CopyTo(buffer, len);
        len += nameLength;

        await SendDatagramAsync(buffer);
	}

    internal async Task ApplyConfigurationAsync(Configuration configuration)
    {
        if (!IsActive || !IsConnectionAlive())
        {
            return;
        }

        int len = 0;
        byte[] data = CreateFrameBuffer(CommandIdentifier.Configuration, StatusFlagCount, ref len);
        WriteStatusFlags(data, ref len);

        await SendDatagramAsync(data);
    }

    internal async Task SendDeviceStateAsync(bool startDevice, 
        DeviceType deviceType = DeviceType.All, uint period = 0xFFFFFFFF, string simulator = null)
    {
        if (!IsActive || !IsConnectionAlive())
        {
            return;
        }

        int len = 0;
        byte[] data = CreateFrameBuffer(CommandIdentifier.Device, 4 + 4 + ReservedLength + 1, ref len);

        BitConverter.GetBytes((uint)deviceType).CopyTo(data, len);
        len += 4;
        BitConverter.GetBytes(period).CopyTo(data, len);
        len += 4;

        if (!string.IsNullOrEmpty(simulator))
        {
            Encoding.ASCII.GetBytes(simulator).CopyTo(data, len);
        }
        len += ReservedLength;

        data[len] = (byte)(startDevice ? 1 : 0);
        len++;

        await SendDatagramAsync(data);
	}

    internal async Task ProcessInputAsync(Input input)
    {
        if (!IsActive || !IsConnectionAlive())
        {
            return;
        }

        await SendDatagramAsync(input.ToBytes());
    } 

    internal async Task DispatchMessageAsync(PayloadBuilder payload)
    {
        if (!IsActive || !IsConnectionAlive())
        {
            return;
        }

        await SendDatagramAsync(payload.ToBytes());
    }

    internal async Task HandleCommandAsync(DeviceFrame frame)
    {
        if (!IsActive || !IsConnectionAlive())
        {
            return;
        }

        await SendDatagramAsync(frame.ToBytes());
    }

    internal async Task SendStatusAsync(PrimaryRecord record)
    {
        if (!IsActive || !IsConnectionAlive())
        {
            return;
        }

        await SendDatagramAsync(record.ToBytes());
    }

    internal async Task ProcessFrameAsync(SecondaryRecord record)
    {
        if (!IsActive || !IsConnectionAlive())
        {
            return;
        }

        await SendDatagramAsync(record.ToBytes());
    }

    internal async Task HandleEventAsync(DeviceConfig config)
    {
        if (!IsActive || !IsConnectionAlive())
        {
            return;
        }

        await SendDatagramAsync(config.ToBytes());
    }

    internal async Task ProcessReportAsync(AccessFlags flags)
    {
        if (!IsActive || !IsConnectionAlive())
        {
            return;
        }

        int len = 0;
        byte[] data = CreateFrameBuffer(CommandIdentifier.Report, 4, ref len);
        BitConverter.GetBytes((uint)flags).CopyTo(data, len);

        await SendDatagramAsync(data);
    }

    internal async Task ResetAsync(bool sendCommand = true)
    {
        if (sendCommand)
        {
            await SendDatagramAsync(BuildCommand(CommandIdentifier.Reset, null));
        }

        _lastReceived = DateTime.MinValue;
    }

    internal async Task SetStateAsync(bool enabled)
    {
        await SendDatagramAsync(BuildCommand(CommandIdentifier.State, new byte[] { (byte)(enabled ? 1 : 0) }));
    }

	internal async Task ConnectAsync(byte[] identifier, string name, string description)
	{
		byte[] nameBytes = Encoding.ASCII.GetBytes(name);
		byte[] descriptionBytes = Encoding.UTF8.GetBytes(description);
		ushort nameLength = (ushort)nameBytes.Length;
		ushort descriptionLength = (ushort)descriptionBytes.Length;

		int len = 0;
		byte[] data = CreateFrameBuffer(CommandIdentifier.Version, HeaderLength + 2 + 2 + nameLength + descriptionLength, ref len);

		Array.Copy(identifier, 0, data, len, Math.Min(HeaderLength, identifier.Length));
		len += HeaderLength;
		BitConverter.GetBytes(nameLength).CopyTo(data, len);
		len += 2;
		BitConverter.GetBytes(descriptionLength).CopyTo(data, len);
		len += 2;
		Array.Copy(nameBytes, 0, data, len, nameLength);
		len += nameLength;
		Array.Copy(descriptionBytes, 0, data, len, descriptionLength);
		len += descriptionLength;

		await SendDatagramAsync(data);
		await ResetAsync(false);
		IsActive = true;
	}

    internal async Task InitializeAsync()
    {
        await SendDatagramAsync(BuildCommand(CommandIdentifier.Initialize, null));
    }

    internal async Task ShutdownAsync()
    {
        await SendDatagramAsync(BuildCommand(CommandIdentifier.Close, null));
        IsActive = false;
    } 

	async Task ReceiveLoopAsync()
	{ 
        while (!_stopListen)
        {
            byte[] receivedData = null;
            try
            {
                UdpReceiveResult res = await _client.ReceiveAsync();
                receivedData = res.Buffer;
            }
            catch
            {
            }

            if (IsClosing)
            {
                break;
            }

            if (receivedData == null || receivedData.Length == 0 || _stopListen || !IsActive)
            {
                continue;
            }

            await HandleDatagramAsync(receivedData);
        }
        _stopped = true;
    }

	async Task WaitForStoppedAsync()
	{
		while (!_stopped)
		{
			await Task.Delay(10);
		}
	}
}
