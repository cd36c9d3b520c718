using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Threading;
using WelraNia.Bridge.Device;
using WelraNia.Common;
using WelraNia.Common.I18n;
using static WelraNia.Common.Configuration;

internal class UdpDeviceLink
{
    internal const int LengthPrefixSize = 4;

    internal const int HeaderSize = 6;

    internal const int FrameSize = 12;

    private const int HeartbeatTimeoutSeconds = 3;

    private static readonly OptionBlock optionTemplate = new OptionBlock();
    private static readonly TelemetryBlock telemetryTemplate = new TelemetryBlock();
    private static readonly BitFieldDecoder commandTemplate = new BitFieldDecoder();
    private static readonly DescriptorTable descriptorTemplate = new DescriptorTable();
    private static readonly RecordHeader requestTemplate = new RecordHeader();
    private static bool isInitialized = false;
    private static bool isRunning = false;

    private readonly UdpClient udpClient;

    private readonly IPEndPoint localEndPoint;
    private readonly IPEndPoint remoteEndPoint;

    private readonly CancellationTokenSource cancellation;

    /// <summary>
    /// DATA 명령어 송수신시간
    /// </summary>
    private DateTime lastFrameTime;

    private bool isSessionActive;

    private bool isConnectionLost;

    internal static bool IsInitialized
    {
        get { return isInitialized; }
        set { isInitialized = value; }
    }

    internal static bool IsRunning
    {
        get { return isRunning; }
        set { isRunning = value; }
    }

    internal static Func<Task> ConnectHandler { get; set; }

    internal static Func<OptionBlock, Task> MessageHandler { get; set; }

    internal static Func<ResponseBlock, Task> ResponseHandler { get; set; }

    internal static Action CloseAction { get; set; }

    internal static Func<UpdateBlock, Task> UpdateHandler { get; set; }

    internal static Func<BitFieldDecoder, Task> CommandHandler { get; set; }

    internal static Func<RecordDecoder, Task> SnapshotHandler { get; set; }

    internal static Func<RecordKind, Task> DatagramHandler { get; set; }

    internal static Func<RecordHeader, Task> RequestHandler { get; set; }

    static UdpDeviceLink()
    {
        Language.Current.OnChanged += (sender, args) => SimulatorStatus.Refresh(true);
    }

    internal UdpDeviceLink(int localPort, int remotePort)
    {
        cancellation = new CancellationTokenSource();
        lastFrameTime = DateTime.MinValue;
        localEndPoint = new IPEndPoint(IPAddress.Loopback, localPort);
        remoteEndPoint = new IPEndPoint(IPAddress.Loopback, remotePort);
        udpClient = new UdpClient(localEndPoint);
        _ = Task.Run(() => ReceiveLoopAsync(), cancellation.Token);
    }

    internal async Task RunSessionAsync()
    {
        UdpSocketHelper.Prepare(udpClient);
        isSessionActive = true;
        cancellation.Cancel(false);

        await udpClient.SendAsync(new byte[] { 1 }, 1, localEndPoint);
        await Task.Run(() => HeartbeatAsync());
    }

    internal static byte[] CreateHeader(ChecksumKind kind, int length, ref int offset)
    {
        byte[] buffer = new byte[4 + length];
        BitConverter.GetBytes((int)kind).CopyTo(buffer, 0);

        offset = offset + 4;

        return buffer;
    }

    private static byte[] BuildFrame(ChecksumKind kind, byte[] payload = null)
    {
        int offset = 0;
        byte[] buffer = CreateHeader(kind, payload != null ? payload.Length : 0, ref offset);

        if (payload != null)
        {
            payload.CopyTo(buffer, offset);
        }

        return buffer;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool IsHeartbeatStale()
    {
        return DateTime.Now - lastFrameTime > TimeSpan.FromSeconds(HeartbeatTimeoutSeconds);
    }

    private async Task SendDatagramAsync(byte[] data)
    {
        try
        {
            await udpClient.SendAsync(data, data.Length, remoteEndPoint);
        }
        catch
        {
        }
    }

    internal void ResetHeartbeat()
    {
        lastFrameTime = DateTime.MinValue;
    }

    private void WriteFlags(byte[] buffer, ref int offset)
    {
        buffer[offset] = (byte)(SimulatorOptions.Current.IsMotionEnabled ? 1 : 0);
        buffer[offset + 1] = (byte)(SimulatorOptions.Current.IsSoundEnabled ? 1 : 0);
        buffer[offset + 2] = (byte)(SimulatorOptions.Current.IsEffectEnabled ? 1 : 0);
        offset = offset + 3;
    }

    internal async Task SendIdentityAsync()
    {
        string name = Environment.MachineName;
        byte[] nameBytes = Encoding.UTF8.GetBytes(name);
        ushort nameLength = (ushort)nameBytes.Length;
        ushort charCount = (ushort)name.Length;

        int offset = 0;
        byte[] frame = CreateHeader(ChecksumKind.Identity, 2 + nameLength + 3, ref offset);
        WriteFlags(frame, ref offset);

        BitConverter.GetBytes(charCount).CopyTo(frame, offset);
        offset += 2;

        nameBytes.CopyTo(frame, offset);
        offset += nameLength;

        await SendDatagramAsync(frame);
    }

    internal async Task ConfigureAsync(Configuration configuration)
    {
        int offset = 0;
        byte[] frame = CreateHeader(ChecksumKind.Configure, 3, ref offset);

        WriteFlags(frame, ref offset);

        await SendDatagramAsync(frame);
    }

    internal async Task SubscribeAsync(bool enable,
        DeviceType device = DeviceType.All, uint mask = uint.MaxValue, string name = null)
    {
        int offset = 0;
        byte[] frame = CreateHeader(ChecksumKind.Subscribe, 4 + 4 + DeviceNameSize + 1, ref offset);

        BitConverter.GetBytes((uint)device).CopyTo(frame, offset);
        offset += 4;
        BitConverter.GetBytes(mask).CopyTo(frame, offset);
        offset += 4;

        if (!string.IsNullOrEmpty(name))
        {
            Encoding.ASCII.GetBytes(name).CopyTo(frame, offset);
        }

        offset += DeviceNameSize;
        frame[offset] = (byte)(enable ? 1 : 0);
        offset++;

        await SendDatagramAsync(frame);
    }

    internal async Task HandleMessageAsync(ReplyBlock reply)
    {
        await SendDatagramAsync(reply.Serialize());
    }

    internal async Task HandleResponseAsync(CrcEncoder response)
    {
        await SendDatagramAsync(response.Serialize());
    }

    #region OLD API

    internal async Task ProcessRequestAsync(StatusBlock request)
    {
        await SendDatagramAsync(request.Serialize());
    }

    internal async Task ProcessSnapshotAsync(MessageFrame snapshot)
    {
        await SendDatagramAsync(snapshot.Serialize());
    }

    internal async Task ProcessUpdateAsync(MessageEnvelope update)
    {
        await SendDatagramAsync(update.Serialize());
    }

    internal async Task ProcessCommandAsync(ConfigBlock command)
    {
        await SendDatagramAsync(command.Serialize());
    }

    internal async Task ProcessDatagramAsync(PacketKind packet)
    {
        int offset = 0;
        byte[] frame = CreateHeader(ChecksumKind.PacketRequest, 4, ref offset);

        BitConverter.GetBytes((uint)packet).CopyTo(frame, offset);
        await SendDatagramAsync(frame);
    }

    internal async Task CloseAsync(bool resetHeartbeat = true)
    {
        await SendDatagramAsync(BuildFrame(ChecksumKind.Close));

        if (resetHeartbeat)
        {
            lastFrameTime = DateTime.MinValue;
        }
    }

    #endregion

    internal async Task SendNamedAsync(byte[] header, string name, string value)
    {
        await CloseAsync(false);

        byte[] nameBytes = Encoding.ASCII.GetBytes(name);
        byte[] valueBytes = Encoding.UTF8.GetBytes(value);

        ushort nameLength = (ushort)nameBytes.Length;
        ushort valueLength = (ushort)valueBytes.Length;

        int offset = 0;

        byte[] frame = CreateHeader(ChecksumKind.Script, 10 + nameLength + valueLength, ref offset);

        Array.Copy(header, 0, frame, offset, Math.Min(6, header.Length));
        offset += 6;

        BitConverter.GetBytes(nameLength).CopyTo(frame, offset);
        offset += 2;

        BitConverter.GetBytes(valueLength).CopyTo(frame, offset);
        offset += 2;

        Array.Copy(nameBytes, 0, frame, offset, nameLength);
        offset += nameLength;

        Array.Copy(valueBytes, 0, frame, offset, valueLength);
        offset += valueLength;

        await SendDatagramAsync(frame);
        SimulatorStatus.SetScriptRunning(true);
    }

    internal async Task StartHelloAsync()
    {
        await SendDatagramAsync(BuildFrame(ChecksumKind.Hello));
    }

    internal async Task StopAsync()
    {
        await SendDatagramAsync(BuildFrame(ChecksumKind.Stop));
        SimulatorStatus.SetScriptRunning(false);
    }

    /// <summary>
    /// HW 통신.
    /// </summary>
    private async Task ReceiveLoopAsync()
    {
        while (true)
        {
            byte[] buffer = null;

            try
            {
                UdpReceiveResult result = await udpClient.ReceiveAsync();
                buffer = result.Buffer;
            }
            catch
            {
            }

            if (buffer == null)
            {
                if (!isSessionActive)
                {
                    continue;
                }

                isConnectionLost = true;
                break;
            }

            if (buffer.Length < sizeof(int))
            {
                continue;
            }

            await HandleFrameAsync(buffer);
        }
    }

    private async Task HeartbeatAsync()
    {
        do
        {
            await Task.Delay(HeartbeatInterval);
        }
        while (!isConnectionLost);
    }

    /// <summary>
    /// DATA 명령어 송수신
    /// </summary>
    private async Task HandleFrameAsync(byte[] frame)
    {
        ChecksumKind kind = (ChecksumKind)BitConverter.ToInt32(frame, 0);

        switch (kind)
        {
            case ChecksumKind.Connected:
                if (lastFrameTime == DateTime.MinValue)
                {
                    lastFrameTime = DateTime.Now;

                    if (ConnectHandler != null)
                    {
                        await ConnectHandler();
                    }
                }
                else
                {
                    lastFrameTime = DateTime.Now;
                }
                break;

            case ChecksumKind.Ping:
                await SendDatagramAsync(BuildFrame(ChecksumKind.Pong));
                break;

            case ChecksumKind.Message:
                OptionBlock message = (OptionBlock)optionTemplate.Deserialize(frame);

                if (MessageHandler != null)
                {
                    await MessageHandler(message);
                }
                break;

            case ChecksumKind.Telemetry:
                await TelemetryDispatcher.DispatchAsync((TelemetryBlock)telemetryTemplate.Deserialize(frame));
                break;

            case ChecksumKind.Descriptor:
                await DescriptorDispatcher.DispatchAsync((DescriptorTable)descriptorTemplate.Deserialize(frame));
                break;

            case ChecksumKind.Command:
                if (CommandHandler != null)
                {
                    await CommandHandler((BitFieldDecoder)commandTemplate.Deserialize(frame));
                }
                break;

            case ChecksumKind.Snapshot:
                if (SnapshotHandler != null)
                {
                    await SnapshotHandler((RecordDecoder)new RecordDecoder().Deserialize(frame));
                }
                break;

            case ChecksumKind.Request:
                if (RequestHandler != null)
                {
                    await RequestHandler((RecordHeader)requestTemplate.Deserialize(frame));
                }
                break;

            case ChecksumKind.Datagram:
                if (frame.Length == 8 && DatagramHandler != null)
                {
                    await DatagramHandler((RecordKind)BitConverter.ToInt32(frame, 4));
                }
                break;

            case ChecksumKind.Response:
                if (ResponseHandler != null)
                {
                    await ResponseHandler((ResponseBlock)new ResponseBlock().Deserialize(frame));
                }
                break;

            case ChecksumKind.Update:
                if (UpdateHandler != null)
                {
                    byte[] payload = null;

                    if (FramePacker.TryUnpack(frame, ref payload))
                    {
                        await UpdateHandler((UpdateBlock)new UpdateBlock().Deserialize(payload));
                    }
                }
                break;

            case ChecksumKind.Closed:
                CloseAction?.Invoke();
                break;
        }
    }

    internal async Task NotifyCloseAsync(bool closing)
    {
        byte[] frame = BuildFrame(ChecksumKind.CloseNotice, new byte[]
        {
            (byte)(closing ? 1 : 0)
        });

        await SendDatagramAsync(frame);
    }
}
