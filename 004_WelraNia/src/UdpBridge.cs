using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class UdpBridge
{
    internal const int LengthPrefixSize = 4;
    internal const int AddressSize = 6;
    internal const int ReceiveBufferSize = 12;
    private const int SwitchStateCount = 3;

    private static readonly PacketHeader HeaderReader = new PacketHeader();
    private static readonly DeviceTable DeviceTableReader = new DeviceTable();
    private static readonly BitUnpacker ProfileReader = new BitUnpacker();
    private static readonly DfuImageParser DfuReader = new DfuImageParser();
    private static readonly FirmwareHeader FirmwareReader = new FirmwareHeader();

    private readonly UdpClient udpClient;
    private readonly IPEndPoint localEndPoint;
    private readonly IPEndPoint remoteEndPoint;
    private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
    private DateTime lastHeartbeat = DateTime.MinValue;
    private bool stopping;
    private bool receiveLoopFinished;

    internal static bool IsReady { get; set; }
    internal static bool IsClosing { get; set; }
    internal static Func<Task> ConnectHandler { get; set; }
    internal static Func<PacketHeader, Task> SessionHandler { get; set; }
    internal static Func<RequestMessage, Task> RequestHandler { get; set; }
    internal static Action ResetHandler { get; set; }
    internal static Func<PayloadMessage, Task> PayloadHandler { get; set; }
    internal static Func<BitUnpacker, Task> ProfileHandler { get; set; }
    internal static Func<ReplyMessage, Task> ReplyHandler { get; set; }
    internal static Func<Chunk, Task> ChunkHandler { get; set; }
    internal static Func<FirmwareHeader, Task> EndpointHandler { get; set; }

    static UdpBridge()
    {
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => IsClosing = true;
    }

    internal UdpBridge(int localPort, int remotePort)
    {
        localEndPoint = new IPEndPoint(IPAddress.Loopback, localPort);
        remoteEndPoint = new IPEndPoint(IPAddress.Loopback, remotePort);
        udpClient = new UdpClient(localEndPoint);
        Task.Run(new Func<Task>(ReceiveLoopAsync), cancellation.Token);
    }

    internal async Task ShutdownAsync()
    {
        cancellation.Cancel(false);
        stopping = true;
        await udpClient.SendAsync(new byte[] { 1 }, 1, localEndPoint);
        await Task.Run(new Func<Task>(WaitForReceiveLoopAsync));
        udpClient.Close();
    }

    internal static byte[] WriteLengthPrefix(ChunkKind kind, int length, ref int offset)
    {
        byte[] buffer = new byte[LengthPrefixSize + length];
        BitConverter.GetBytes((int)kind).CopyTo(buffer, 0);
        offset = offset + LengthPrefixSize;
        return buffer;
    }

    static byte[] BuildPacket(ChunkKind kind, byte[] payload = null)
    {
        int offset = 0;
        byte[] packet = WriteLengthPrefix(kind, payload != null ? payload.Length : 0, ref offset);
        if (payload != null)
        {
            Buffer.BlockCopy(payload, 0, packet, offset, payload.Length);
        }
        return packet;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    bool IsHeartbeatExpired()
    {
        return DateTime.Now - lastHeartbeat > TimeSpan.FromSeconds(Module1.rq<double>(1249323412));
    }

    private async Task SendDatagramAsync(byte[] datagram)
    {
        try
        {
            await udpClient.SendAsync(datagram, datagram.Length, remoteEndPoint);
        }
        catch
        {
        }
    }

    private async Task ProcessPacketAsync(byte[] packet)
    {
        ChunkKind kind = (ChunkKind)BitConverter.ToInt32(packet, 0);
        switch (kind)
        {
            case ChunkKind.Heartbeat:
                if (lastHeartbeat == DateTime.MinValue)
                {
                    Action reset = ResetHandler;
                    if (reset != null)
                    {
                        reset();
                    }
                }
                lastHeartbeat = DateTime.Now;
                await SendDatagramAsync(BuildPacket(ChunkKind.HeartbeatReply, null));
                break;
            case ChunkKind.Connect:
                if (ConnectHandler != null)
                {
                    await ConnectHandler();
                }
                break;
            case ChunkKind.Session:
                if (SessionHandler != null)
                {
                    PacketHeader header = (PacketHeader)HeaderReader.Deserialize(packet);
                    await SessionHandler(header);
                }
                break;
            case ChunkKind.DeviceTable:
                await ((DeviceTable)DeviceTableReader.Deserialize(packet)).ApplyAsync();
                break;
            case ChunkKind.Profile:
                if (ProfileHandler != null)
                {
                    await ProfileHandler((BitUnpacker)ProfileReader.Deserialize(packet));
                }
                break;
            case ChunkKind.Request:
                if (RequestHandler != null)
                {
                    await RequestHandler((RequestMessage)new RequestMessage().Deserialize(packet));
                }
                break;
            case ChunkKind.Reply:
                if (ReplyHandler != null)
                {
                    await ReplyHandler((ReplyMessage)new ReplyMessage().Deserialize(packet));
                }
                break;
            case ChunkKind.Payload:
                byte[] payload = null;
                if (PayloadHandler != null && PacketReader.TryGetPayload(packet, ref payload))
                {
                    await PayloadHandler((PayloadMessage)new PayloadMessage().Deserialize(payload));
                }
                break;
            case ChunkKind.Dfu:
                await ((DfuImageParser)DfuReader.Deserialize(packet)).ApplyAsync();
                break;
            case ChunkKind.Chunk:
                if (ChunkHandler != null && packet.Length == 8)
                {
                    Chunk chunk = (Chunk)BitConverter.ToInt32(packet, 4);
                    await ChunkHandler(chunk);
                }
                break;
            case ChunkKind.Firmware:
                if (EndpointHandler != null)
                {
                    await EndpointHandler((FirmwareHeader)FirmwareReader.Deserialize(packet));
                }
                break;
        }
    }

    internal void ResetHeartbeat()
    {
        lastHeartbeat = DateTime.MinValue;
    }

    void WriteSwitchStates(byte[] buffer, ref int offset)
    {
        buffer[offset] = (byte)(WelraNia.Common.Configuration.Current.FirstSwitch ? 1 : 0);
        buffer[offset + 1] = (byte)(WelraNia.Common.Configuration.Current.SecondSwitch ? 1 : 0);
        buffer[offset + 2] = (byte)(WelraNia.Common.Configuration.Current.ThirdSwitch ? 1 : 0);
        offset = offset + SwitchStateCount;
    }

    internal async Task SendStatusAsync()
    {
        if (!IsReady || IsHeartbeatExpired())
        {
            return;
        }
        string text = Environment.MachineName;
        byte[] textBytes = Encoding.UTF8.GetBytes(text);
        ushort textLength = (ushort)textBytes.Length;
        int offset = 0;
        byte[] data = WriteLengthPrefix(ChunkKind.Status, 2 + textLength + SwitchStateCount, ref offset);
        WriteSwitchStates(data, ref offset);
        BitConverter.GetBytes((ushort)text.Length).CopyTo(data, offset);
        offset += 2;
        textBytes.CopyTo(data, offset);
        offset += textLength;
        await SendDatagramAsync(data);
    }

    internal async Task ApplyConfigurationAsync(WelraNia.Common.Configuration configuration)
    {
        if (!IsReady || IsHeartbeatExpired())
        {
            return;
        }
        int offset = 0;
        byte[] data = WriteLengthPrefix(ChunkKind.Configuration, SwitchStateCount, ref offset);
        WriteSwitchStates(data, ref offset);
        await SendDatagramAsync(data);
    }

    internal async Task SendDeviceStateAsync(bool flag, WelraNia.Bridge.Device.DeviceType type = WelraNia.Bridge.Device.DeviceType.All, uint id = 4294967295, string name = null)
    {
        if (!IsReady || IsHeartbeatExpired())
        {
            return;
        }
        int offset = 0;
        byte[] data = WriteLengthPrefix(ChunkKind.DeviceState, Module1.rg<int>(1098178595), ref offset);
        BitConverter.GetBytes((uint)type).CopyTo(data, offset);
        offset = offset + 4;
        BitConverter.GetBytes(id).CopyTo(data, offset);
        offset = offset + 4;
        if (!string.IsNullOrEmpty(name))
        {
            Encoding.ASCII.GetBytes(name).CopyTo(data, offset);
        }
        offset += Module1.rm<int>(183309291);
        data[offset] = (byte)(flag ? 1 : 0);
        offset++;
        await SendDatagramAsync(data);
    }

    internal async Task SendMessageAsync(PacketEncoder message)
    {
        if (!IsReady || IsHeartbeatExpired())
        {
            return;
        }
        await SendDatagramAsync(message.ToBytes());
    }

    internal async Task ProcessMessageAsync(TextEncoder message)
    {
        if (!IsReady || IsHeartbeatExpired())
        {
            return;
        }
        await SendDatagramAsync(message.ToBytes());
    }

    internal async Task ApplyUpdateAsync(ConfigRegister update)
    {
        if (!IsReady || IsHeartbeatExpired())
        {
            return;
        }
        await SendDatagramAsync(update.ToBytes());
    }

    internal async Task SendFrameAsync(StateSerializer frame)
    {
        if (!IsReady || IsHeartbeatExpired())
        {
            return;
        }
        await SendDatagramAsync(frame.ToBytes());
    }

    internal async Task SendTelemetryAsync(StateCodec telemetry)
    {
        if (!IsReady || IsHeartbeatExpired())
        {
            return;
        }
        await SendDatagramAsync(telemetry.ToBytes());
    }

    internal async Task DispatchCallbackAsync(StatusRegister callback)
    {
        if (!IsReady || IsHeartbeatExpired())
        {
            return;
        }
        await SendDatagramAsync(callback.ToBytes());
    }

    internal async Task EncodeAndSendAsync(Outgoing output)
    {
        if (!IsReady || IsHeartbeatExpired())
        {
            return;
        }
        int offset = 0;
        byte[] data = WriteLengthPrefix(ChunkKind.Output, 4, ref offset);
        BitConverter.GetBytes((uint)output).CopyTo(data, offset);
        await SendDatagramAsync(data);
    }

    internal async Task StartAsync(bool isAutomatic = true)
    {
        if (isAutomatic)
        {
            await SendDatagramAsync(BuildPacket(ChunkKind.Start, null));
        }
        lastHeartbeat = DateTime.MinValue;
    }

    internal async Task SendFlagAsync(bool flag)
    {
        await SendDatagramAsync(BuildPacket(ChunkKind.Flag, new byte[] { (byte)(flag ? 1 : 0) }));
    }

    internal async Task SendPayloadAsync(byte[] address, string name, string value)
    {
        byte[] nameBytes = Encoding.ASCII.GetBytes(name);
        byte[] valueBytes = Encoding.UTF8.GetBytes(value);
        ushort nameLength = (ushort)nameBytes.Length;
        ushort valueLength = (ushort)valueBytes.Length;
        int offset = 0;
        byte[] data = WriteLengthPrefix(ChunkKind.Identify, AddressSize + 4 + nameLength + valueLength, ref offset);
        Buffer.BlockCopy(address, 0, data, offset, Math.Min(AddressSize, address.Length));
        offset += AddressSize;
        BitConverter.GetBytes(nameLength).CopyTo(data, offset);
        offset = offset + 2;
        BitConverter.GetBytes(valueLength).CopyTo(data, offset);
        offset = offset + 2;
        Buffer.BlockCopy(nameBytes, 0, data, offset, nameLength);
        offset += nameLength;
        Buffer.BlockCopy(valueBytes, 0, data, offset, valueLength);
        offset += valueLength;
        await SendDatagramAsync(data);
        await StartAsync(false);
        IsReady = true;
    }

    internal async Task SendAckAsync()
    {
        await SendDatagramAsync(BuildPacket(ChunkKind.Ack, null));
    }

    internal async Task StopAsync()
    {
        await SendDatagramAsync(BuildPacket(ChunkKind.Stop, null));
        IsReady = false;
    }

    private async Task ReceiveLoopAsync()
    {
        while (true)
        {
            byte[] data = null;
            try
            {
                UdpReceiveResult result = await udpClient.ReceiveAsync();
                data = result.Buffer;
            }
            catch
            {
            }
            if (stopping || IsClosing)
            {
                break;
            }
            if (data != null && data.Length != 0)
            {
                await ProcessPacketAsync(data);
            }
        }
        receiveLoopFinished = true;
    }

    private async Task WaitForReceiveLoopAsync()
    {
        while (!receiveLoopFinished)
        {
            await Task.Delay(Module1.ro<int>(2140696450));
        }
    }
}
