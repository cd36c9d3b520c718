using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WelraNia.Bridge.Device;
using WelraNia.Common;

internal class BridgeConnection
{
	internal const int HeaderLength = 4;
	internal const int AddressLength = 6;
	internal const int DeviceInfoLength = 12;
	private const int TimeoutSeconds = 3;

	private static readonly ItemState ItemStateTemplate;
	private static readonly DeviceList DeviceListTemplate;
	private static readonly DfuDescriptorParser DescriptorTemplate;
	private static readonly BinaryMessage BinaryTemplate;

	private readonly UdpClient _client;
	private readonly IPEndPoint _localEndPoint;
	private readonly IPEndPoint _remoteEndPoint;
	private readonly CancellationTokenSource _cancellation;
	private DateTime _lastUpdate;
	private bool _shutdownRequested;
	private bool _receiveLoopEnded;

	internal static bool IsStarted { get; set; }

	internal static bool IsStopping { get; set; }

	internal static Func<Task> ConnectDelegate { get; set; }

	internal static Func<ItemState, Task> ItemStateDelegate { get; set; }

	internal static Func<CommandHandler, Task> MessageDelegate { get; set; }

	internal static Action Closed { get; set; }

	internal static Func<FeatureHolder, Task> CommandDelegate { get; set; }

	internal static Func<PacketHeader, Task> RequestDelegate { get; set; }

	internal static Func<RecordReader, Task> ResultDelegate { get; set; }

	internal static Func<StatusCode, Task> PayloadDelegate { get; set; }

	internal static Func<BinaryMessage, Task> BytesDelegate { get; set; }

	static BridgeConnection()
	{
		ItemStateTemplate = new ItemState();
		DeviceListTemplate = new DeviceList();
		DescriptorTemplate = new DfuDescriptorParser();
		BinaryTemplate = new BinaryMessage();
		IsStarted = false;
		IsStopping = false;
		AppDomain.CurrentDomain.ProcessExit += (sender, e) => IsStopping = true;
	}

	internal BridgeConnection(int localPort, int remotePort)
	{
		_cancellation = new CancellationTokenSource();
		_lastUpdate = DateTime.MinValue;
		_localEndPoint = new IPEndPoint(IPAddress.Loopback, localPort);
		_remoteEndPoint = new IPEndPoint(IPAddress.Loopback, remotePort);
		_client = new UdpClient(_localEndPoint);
		Task.Run(new Func<Task>(ReceiveLoopAsync), _cancellation.Token);
	}

	internal async Task StartAsync()
	{
		_shutdownRequested = true;
		_cancellation.Cancel(false);
		await _client.SendAsync(new byte[] { 1 }, 1, _localEndPoint);
		await Task.Run(new Func<Task>(WaitForReceiveLoopAsync));
		_client.Close();
	}

	internal static byte[] CreateFrame(ResultCode code, int length, ref int offset)
	{
		byte[] frame = new byte[HeaderLength + length];
		BitConverter.GetBytes((int)code).CopyTo(frame, 0);
		offset = offset + HeaderLength;
		return frame;
	}

	private static byte[] BuildFrame(ResultCode code, byte[] payload = null)
	{
		int offset = 0;
		byte[] frame = CreateFrame(code, payload != null ? payload.Length : 0, ref offset);
		if (payload != null)
		{
			Buffer.BlockCopy(payload, 0, frame, offset, payload.Length);
		}
		return frame;
	}

	private bool IsTimedOut()
	{
		return DateTime.Now - _lastUpdate > TimeSpan.FromSeconds(TimeoutSeconds);
	}

	private async Task SendBytesAsync(byte[] data)
	{
		try
		{
			await _client.SendAsync(data, data.Length, _remoteEndPoint);
		}
		catch
		{
		}
	}

	private async Task HandleDatagramAsync(byte[] data)
	{
		ResultCode code = (ResultCode)BitConverter.ToInt32(data, 0);
		switch (code)
		{
			case ResultCode.Success:
				bool firstContact = _lastUpdate == DateTime.MinValue;
				_lastUpdate = DateTime.Now;
				if (firstContact && ConnectDelegate != null)
				{
					await ConnectDelegate();
				}
				await SendBytesAsync(BuildFrame(ResultCode.Partial));
				break;
			case ResultCode.Status:
				if (data.Length == 8 && PayloadDelegate != null)
				{
					StatusCode status = (StatusCode)BitConverter.ToInt32(data, 4);
					await PayloadDelegate(status);
				}
				break;
			case ResultCode.StateUpdate:
				if (ItemStateDelegate != null)
				{
					ItemState state = (ItemState)ItemStateTemplate.Parse(data);
					await ItemStateDelegate(state);
				}
				break;
			case ResultCode.Devices:
				await ((DeviceList)DeviceListTemplate.Parse(data)).ApplyAsync();
				break;
			case ResultCode.Descriptor:
				await ((DfuDescriptorParser)DescriptorTemplate.Parse(data)).ApplyAsync();
				break;
			case ResultCode.Command:
				if (MessageDelegate != null)
				{
					await MessageDelegate((CommandHandler)new CommandHandler().Parse(data));
				}
				break;
			case ResultCode.Feature:
				if (CommandDelegate != null)
				{
					await CommandDelegate((FeatureHolder)new FeatureHolder().Parse(data));
				}
				break;
			case ResultCode.Request:
				if (RequestDelegate != null)
				{
					await RequestDelegate((PacketHeader)new PacketHeader().Parse(data));
				}
				break;
			case ResultCode.Record:
				if (ResultDelegate != null)
				{
					await ResultDelegate((RecordReader)new RecordReader().Parse(data));
				}
				break;
			case ResultCode.Binary:
				if (BytesDelegate != null)
				{
					await BytesDelegate((BinaryMessage)BinaryTemplate.Parse(data));
				}
				break;
			case ResultCode.Closed:
				Action closed = Closed;
				if (closed != null)
				{
					closed();
				}
				break;
		}
	}

	internal void ResetUpdateTime()
	{
		_lastUpdate = DateTime.MinValue;
	}

	private void WriteSettings(byte[] frame, ref int offset)
	{
		frame[offset] = Configuration.Instance.SoundEnabled ? (byte)1 : (byte)0;
		frame[offset + 1] = Configuration.Instance.LightsEnabled ? (byte)1 : (byte)0;
		frame[offset + 2] = Configuration.Instance.VibrationEnabled ? (byte)1 : (byte)0;
		offset = offset + 3;
	}

	internal async Task ConnectAsync()
	{
		if (IsStarted && !IsTimedOut())
		{
			string name = Environment.MachineName;
			byte[] nameBytes = Encoding.UTF8.GetBytes(name);
			ushort nameLength = (ushort)nameBytes.Length;
			int offset = 0;
			byte[] frame = CreateFrame(ResultCode.Connect, 2 + nameLength + 3, ref offset);
			WriteSettings(frame, ref offset);
			BitConverter.GetBytes((ushort)name.Length).CopyTo(frame, offset);
			offset += 2;
			nameBytes.CopyTo(frame, offset);
			offset += nameLength;
			await SendBytesAsync(frame);
		}
	}

	internal async Task ApplyConfigurationAsync(Configuration configuration)
	{
		if (IsStarted && !IsTimedOut())
		{
			int offset = 0;
			byte[] frame = CreateFrame(ResultCode.Configuration, 3, ref offset);
			WriteSettings(frame, ref offset);
			await SendBytesAsync(frame);
		}
	}

	internal async Task SetDeviceStateAsync(bool enabled, DeviceType deviceType = DeviceType.All, uint deviceIndex = uint.MaxValue, string deviceName = null)
	{
		if (IsStarted && !IsTimedOut())
		{
			int offset = 0;
			byte[] frame = CreateFrame(ResultCode.Device, DeviceInfoLength, ref offset);
			BitConverter.GetBytes((uint)deviceType).CopyTo(frame, offset);
			offset += 4;
			BitConverter.GetBytes(deviceIndex).CopyTo(frame, offset);
			offset += 4;
			if (!string.IsNullOrEmpty(deviceName))
			{
				Encoding.ASCII.GetBytes(deviceName).CopyTo(frame, offset);
			}
			offset += 3;
			frame[offset] = enabled ? (byte)1 : (byte)0;
			offset++;
			await SendBytesAsync(frame);
		}
	}

	internal async Task SendRequestAsync(StateSerializer serializer)
	{
		if (IsStarted && !IsTimedOut())
		{
			await SendBytesAsync(serializer.ToFrame());
		}
	}

	internal async Task SendResultAsync(ResultPacket result)
	{
		if (IsStarted && !IsTimedOut())
		{
			await SendBytesAsync(result.ToFrame());
		}
	}

	internal async Task SendPayloadAsync(RecordBuilder builder)
	{
		if (IsStarted && !IsTimedOut())
		{
			await SendBytesAsync(builder.ToFrame());
		}
	}

	internal async Task SetReadyAsync(bool ready)
	{
		if (IsStarted && !IsTimedOut())
		{
			int offset = 0;
			byte[] frame = CreateFrame(ResultCode.Ready, 1, ref offset);
			frame[offset] = ready ? (byte)1 : (byte)0;
			await SendBytesAsync(frame);
		}
	}

	internal async Task StopAsync(bool notify = true)
	{
		_lastUpdate = DateTime.MinValue;
		if (notify)
		{
			await SendBytesAsync(BuildFrame(ResultCode.Reset));
		}
	}

	internal async Task SetListeningAsync(bool listening)
	{
		await SendBytesAsync(BuildFrame(ResultCode.Listening, new byte[] { listening ? (byte)1 : (byte)0 }));
	}

	internal async Task SendMessageAsync(byte[] address, string sender, string text)
	{
		byte[] senderBytes = Encoding.ASCII.GetBytes(sender);
		byte[] textBytes = Encoding.UTF8.GetBytes(text);
		ushort senderLength = (ushort)senderBytes.Length;
		ushort textLength = (ushort)textBytes.Length;
		int offset = 0;
		byte[] frame = CreateFrame(ResultCode.Message, AddressLength + 4 + senderLength + textLength, ref offset);
		Buffer.BlockCopy(address, 0, frame, offset, Math.Min(AddressLength, address.Length));
		offset += AddressLength;
		BitConverter.GetBytes(senderLength).CopyTo(frame, offset);
		offset += 2;
		BitConverter.GetBytes(textLength).CopyTo(frame, offset);
		offset += 2;
		Buffer.BlockCopy(senderBytes, 0, frame, offset, senderLength);
		offset += senderLength;
		Buffer.BlockCopy(textBytes, 0, frame, offset, textLength);
		offset += textLength;
		await SendBytesAsync(frame);
		IsStarted = true;
		await StopAsync(false);
	}

	internal async Task StopListeningAsync()
	{
		await SendBytesAsync(BuildFrame(ResultCode.StopListening));
	}

	internal async Task CloseAsync()
	{
		await SendBytesAsync(BuildFrame(ResultCode.Shutdown));
		IsStarted = false;
	}

	private async Task ReceiveLoopAsync()
	{
		while (true)
		{
			byte[] data = null;
			try
			{
				UdpReceiveResult result = await _client.ReceiveAsync();
				data = result.Buffer;
			}
			catch
			{
			}
			if (_shutdownRequested)
			{
				_receiveLoopEnded = true;
				return;
			}
			if (data == null)
			{
				if (IsStopping)
				{
					return;
				}
				continue;
			}
			if (data.Length != 0 && IsStarted)
			{
				await HandleDatagramAsync(data);
			}
		}
	}

	private async Task WaitForReceiveLoopAsync()
	{
		while (!_receiveLoopEnded)
		{
			await Task.Delay(100);
		}
	}
}
