using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class UdpTransport
{
  internal const int LengthPrefixSize = 4;

  internal const int FrameHeaderSize = 6;

  internal const int DefaultBufferSize = 12;

  private const int InputFlagCount = 3;

  private const double HeartbeatTimeoutSeconds = 5;

  private const int DeviceNameFieldSize = 32;

  private static readonly FlagReader FlagTemplate;

  private static readonly DeviceList DeviceListTemplate;

  private static readonly BitUnpacker BitUnpackerTemplate;

  private static readonly DescriptorListParser DescriptorTemplate;

  private static readonly CommandRequest CommandTemplate;

  private readonly UdpClient _udpClient;

  private readonly IPEndPoint _localEndPoint;

  private readonly IPEndPoint _remoteEndPoint;

  private readonly CancellationTokenSource _cancellation;

  private DateTime _lastHeartbeat;

  private bool _isStopping;

  private bool _receiveLoopFinished;

  internal static bool IsInitialized { get; set; }

  internal static bool IsConfigured { get; set; }

  internal static Func<Task> StartupHandler { get; set; }

  internal static Func<FlagReader, Task> MessageHandler { get; set; }

  internal static Func<DeviceStateFrame, Task> FrameHandler { get; set; }

  internal static Action ResetHandler { get; set; }

  internal static Func<ResponseInfo, Task> ResponseHandler { get; set; }

  internal static Func<BitUnpacker, Task> RequestHandler { get; set; }

  internal static Func<PayloadReader, Task> NotificationHandler { get; set; }

  internal static Func<SessionState, Task> SessionHandler { get; set; }

  internal static Func<CommandRequest, Task> CommandHandler { get; set; }

  static UdpTransport()
  {
    FlagTemplate = new FlagReader();
    DeviceListTemplate = new DeviceList();
    IsConfigured = false;
    CommandTemplate = new CommandRequest();
    IsInitialized = false;
    BitUnpackerTemplate = new BitUnpacker();
    DescriptorTemplate = new DescriptorListParser();
    AppDomain.CurrentDomain.ProcessExit += (sender, e) => IsInitialized = true;
  }

  internal UdpTransport(int listeningPort, int speakingPort)
  {
    _cancellation = new CancellationTokenSource();
    _lastHeartbeat = DateTime.MinValue;
    _localEndPoint = new IPEndPoint(IPAddress.Loopback, listeningPort);
    _remoteEndPoint = new IPEndPoint(IPAddress.Loopback, speakingPort);
    _udpClient = new UdpClient(_localEndPoint);
    Task.Run(new Func<Task>(ReceiveLoopAsync), _cancellation.Token);
  }

  internal async Task StartListeningAsync()
  {
    _isStopping = true;
    _cancellation.Cancel(false);
    await _udpClient.SendAsync(new byte[] { 1 }, 1, _localEndPoint);
    await Task.Run(new Func<Task>(WaitForCompletionAsync));
    _udpClient.Close();
  }

  internal static byte[] CreateLengthPrefixedBuffer(EncodingKind kind, int payloadLength, ref int offset)
  {
    byte[] buffer = new byte[LengthPrefixSize + payloadLength];
    BitConverter.GetBytes((int)kind).CopyTo(buffer, 0);
    offset = offset + LengthPrefixSize;
    return buffer;
  }

  private static byte[] CreateMessage(EncodingKind kind, byte[] payload = null)
  {
    int offset = 0;
    byte[] buffer = CreateLengthPrefixedBuffer(kind, payload != null ? payload.Length : 0, ref offset);
    if (payload != null)
    {
      Array.Copy(payload, 0, buffer, offset, payload.Length);
    }

    return buffer;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private bool IsHeartbeatExpired()
  {
    return DateTime.Now - _lastHeartbeat > TimeSpan.FromSeconds(HeartbeatTimeoutSeconds);
  }

  private async Task SendDatagramAsync(byte[] datagramBytes)
  {
    try
    {
      await _udpClient.SendAsync(datagramBytes, datagramBytes.Length, _remoteEndPoint);
    }
    catch
    {
    }
  }

  private async Task ProcessPacketAsync(byte[] packetPayload)
  {
    EncodingKind kind = (EncodingKind)BitConverter.ToInt32(packetPayload, 0);

    if (kind == EncodingKind.Heartbeat)
    {
      if (_lastHeartbeat == DateTime.MinValue)
      {
        _lastHeartbeat = DateTime.Now;
        await SendDatagramAsync(CreateMessage(EncodingKind.HeartbeatReply, null));
      }
      else
      {
        _lastHeartbeat = DateTime.Now;
      }

      return;
    }

    switch (kind)
    {
      case EncodingKind.Startup:
        if (StartupHandler != null)
        {
          await StartupHandler();
        }
        break;
      case EncodingKind.DeviceList:
        await DeviceListTemplate.Parse(packetPayload).ApplyAsync();
        break;
      case EncodingKind.Flags:
        FlagReader flags = FlagTemplate.Parse(packetPayload);
        if (MessageHandler != null)
        {
          await MessageHandler(flags);
        }
        break;
      case EncodingKind.DeviceState:
        if (FrameHandler != null)
        {
          await FrameHandler(new DeviceStateFrame().Parse(packetPayload));
        }
        break;
      case EncodingKind.Response:
        if (ResponseHandler != null)
        {
          byte[] responseData = null;
          if (ResponseInfo.TryExtract(packetPayload, ref responseData))
          {
            await ResponseHandler(new ResponseInfo().Parse(responseData));
          }
        }
        break;
      case EncodingKind.Request:
        if (RequestHandler != null)
        {
          await RequestHandler(BitUnpackerTemplate.Parse(packetPayload));
        }
        break;
      case EncodingKind.Notification:
        if (NotificationHandler != null)
        {
          await NotificationHandler(new PayloadReader().Parse(packetPayload));
        }
        break;
      case EncodingKind.DescriptorList:
        await DescriptorTemplate.Parse(packetPayload).ApplyAsync();
        break;
      case EncodingKind.Session:
        if (SessionHandler != null && packetPayload.Length == 8)
        {
          await SessionHandler((SessionState)BitConverter.ToInt32(packetPayload, 4));
        }
        break;
      case EncodingKind.Command:
        if (CommandHandler != null)
        {
          await CommandHandler(CommandTemplate.Parse(packetPayload));
        }
        break;
      case EncodingKind.ResetRequested:
        if (ResetHandler != null)
        {
          ResetHandler();
        }
        break;
    }
  }

  internal void ResetHeartbeat()
  {
    _lastHeartbeat = DateTime.MinValue;
  }

  private void WriteInputFlags(byte[] buffer, ref int offset)
  {
    Input input = Input.Current;
    buffer[offset] = (byte)(input.A_button ? 1 : 0);
    buffer[offset + 1] = (byte)(input.B_button ? 1 : 0);
    buffer[offset + 2] = (byte)(input.C_button ? 1 : 0);
    offset = offset + InputFlagCount;
  }

  internal async Task SendNamedMessageAsync()
  {
    if (!IsConfigured || IsHeartbeatExpired())
    {
      return;
    }

    string name = Environment.MachineName;
    byte[] nameBytes = Encoding.UTF8.GetBytes(name);
    ushort nameByteLength = (ushort)nameBytes.Length;
    int offset = 0;
    byte[] buffer = CreateLengthPrefixedBuffer(EncodingKind.NamedMessage, 2 + nameByteLength + InputFlagCount, ref offset);
    WriteInputFlags(buffer, ref offset);
    BitConverter.GetBytes((ushort)name.Length).CopyTo(buffer, offset);
    offset += 2;
    nameBytes.CopyTo(buffer, offset);
    offset += nameByteLength;
    await SendDatagramAsync(buffer);
  }

  internal async Task ApplyConfigurationAsync(WelraNia.Common.Configuration configuration)
  {
    if (!IsConfigured || IsHeartbeatExpired())
    {
      return;
    }

    int offset = 0;
    byte[] buffer = CreateLengthPrefixedBuffer(EncodingKind.InputFlags, InputFlagCount, ref offset);
    WriteInputFlags(buffer, ref offset);
    await SendDatagramAsync(buffer);
  }

  internal async Task SetDeviceEnabledAsync(bool deviceEnabled, WelraNia.Bridge.Device.DeviceType deviceType = WelraNia.Bridge.Device.DeviceType.All, uint deviceMask = uint.MaxValue, string deviceName = null)
  {
    if (!IsConfigured || IsHeartbeatExpired())
    {
      return;
    }

    int offset = 0;
    byte[] buffer = CreateLengthPrefixedBuffer(EncodingKind.DeviceEnabled, 4 + 4 + DeviceNameFieldSize + 1, ref offset);
    BitConverter.GetBytes((uint)deviceType).CopyTo(buffer, offset);
    offset += 4;
    BitConverter.GetBytes(deviceMask).CopyTo(buffer, offset);
    offset += 4;
    if (!string.IsNullOrEmpty(deviceName))
    {
      Encoding.ASCII.GetBytes(deviceName).CopyTo(buffer, offset);
    }

    offset += DeviceNameFieldSize;
    buffer[offset] = (byte)(deviceEnabled ? 1 : 0);
    offset++;
    await SendDatagramAsync(buffer);
  }

  internal async Task DispatchAsync(ValuePacker dispatchEvent)
  {
    if (!IsConfigured || IsHeartbeatExpired())
    {
      return;
    }

    await SendDatagramAsync(dispatchEvent.Serialize());
  }

  internal async Task ExecuteCommandAsync(CommandData executeRequest)
  {
    if (!IsConfigured || IsHeartbeatExpired())
    {
      return;
    }

    await SendDatagramAsync(executeRequest.Serialize());
  }

  internal async Task ProcessResponseAsync(FrameSerializer responseDescriptor)
  {
    if (!IsConfigured || IsHeartbeatExpired())
    {
      return;
    }

    await SendDatagramAsync(responseDescriptor.Serialize());
  }

  internal async Task ProcessRequestAsync(RequestData requestInfo)
  {
    if (!IsConfigured || IsHeartbeatExpired())
    {
      return;
    }

    await SendDatagramAsync(requestInfo.Serialize());
  }

  internal async Task WriteStateAsync(BlockDecoderV2 writeSnapshot)
  {
    if (!IsConfigured || IsHeartbeatExpired())
    {
      return;
    }

    await SendDatagramAsync(writeSnapshot.Serialize());
  }

  internal async Task ReadStateAsync(RecordSerializer readStateQuery)
  {
    if (!IsConfigured || IsHeartbeatExpired())
    {
      return;
    }

    await SendDatagramAsync(readStateQuery.Serialize());
  }

  internal async Task UpdateStatusAsync(StatusUpdate statusUpdate)
  {
    if (!IsConfigured || IsHeartbeatExpired())
    {
      return;
    }

    int offset = 0;
    byte[] buffer = CreateLengthPrefixedBuffer(EncodingKind.Status, 4, ref offset);
    BitConverter.GetBytes((uint)statusUpdate).CopyTo(buffer, offset);
    await SendDatagramAsync(buffer);
  }

  internal async Task ResetAsync(bool clearTimestamp = true)
  {
    if (clearTimestamp)
    {
      await SendDatagramAsync(CreateMessage(EncodingKind.Reset, null));
    }

    _lastHeartbeat = DateTime.MinValue;
  }

  internal async Task SetStreamingAsync(bool streamingEnabled)
  {
    await SendDatagramAsync(CreateMessage(EncodingKind.Streaming, new byte[] { (byte)(streamingEnabled ? 1 : 0) }));
  }

  internal async Task SendMessageAsync(byte[] messageBody, string senderName, string receiverName)
  {
    byte[] senderBytes = Encoding.ASCII.GetBytes(senderName);
    byte[] receiverBytes = Encoding.UTF8.GetBytes(receiverName);
    ushort senderLength = (ushort)senderBytes.Length;
    ushort receiverLength = (ushort)receiverBytes.Length;
    int offset = 0;
    byte[] buffer = CreateLengthPrefixedBuffer(EncodingKind.Register, FrameHeaderSize + 2 * sizeof(ushort) + senderLength + receiverLength, ref offset);
    Array.Copy(messageBody, 0, buffer, offset, Math.Min(FrameHeaderSize, messageBody.Length));
    offset += FrameHeaderSize;
    BitConverter.GetBytes(senderLength).CopyTo(buffer, offset);
    offset += 2;
    BitConverter.GetBytes(receiverLength).CopyTo(buffer, offset);
    offset += 2;
    Array.Copy(senderBytes, 0, buffer, offset, senderLength);
    offset += senderLength;
    Array.Copy(receiverBytes, 0, buffer, offset, receiverLength);
    offset += receiverLength;
    await SendDatagramAsync(buffer);
    IsConfigured = true;
    await SetStreamingAsync(false);
  }

  internal async Task DisconnectAsync()
  {
    await SendDatagramAsync(CreateMessage(EncodingKind.Disconnect, null));
  }

  internal async Task ReleaseAsync()
  {
    await SendDatagramAsync(CreateMessage(EncodingKind.Release, null));
    IsConfigured = false;
  }

  private async Task ReceiveLoopAsync()
  {
    while (true)
    {
      byte[] data = null;
      try
      {
        UdpReceiveResult result = await _udpClient.ReceiveAsync();
        data = result.Buffer;
      }
      catch
      {
      }

      if (data == null)
      {
        if (IsInitialized)
        {
          break;
        }

        continue;
      }

      if (!_isStopping && data.Length != 0 && IsConfigured)
      {
        await ProcessPacketAsync(data);
      }

      if (_isStopping)
      {
        break;
      }
    }

    _receiveLoopFinished = true;
  }

  private async Task WaitForCompletionAsync()
  {
    while (!_receiveLoopFinished)
    {
      await Task.Delay(10);
    }
  }
}
