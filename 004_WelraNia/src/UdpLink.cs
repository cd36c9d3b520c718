using WelraNia.Bridge.Device;
using WelraNia.Common;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// ループバックのUDPで相手プロセスとパケットを送受信する
/// </summary>
internal class UdpLink
{
    internal const int LengthPrefixSize = 4;
    internal const int HeaderSize = 6;
    internal const int FrameSize = 12;
    private const int FlagCount = 3;

    private static readonly DeviceOptions DeviceOptionsTemplate;
    private static readonly DeviceListPacket DeviceListTemplate;
    private static readonly BitGrid BitGridTemplate;
    private static readonly Descriptor DescriptorTemplate;
    private static readonly Request RequestTemplate;

    private readonly UdpClient _client;
    private readonly IPEndPoint _localEndPoint;
    private readonly IPEndPoint _remoteEndPoint;
    private readonly CancellationTokenSource _cancellation;
    private DateTime _lastSeen;
    private bool _closing;
    private bool _receiveLoopEnded;

    internal static bool IsEnabled { get; set; }

    internal static bool IsShuttingDown { get; set; }

    internal static Func<Task> OnStart { get; set; }

    internal static Func<DeviceOptions, Task> OnSession { get; set; }

    internal static Func<ControlStatusFrame, Task> OnNotification { get; set; }

    internal static Action OnReset { get; set; }

    internal static Func<FeatureFrame, Task> OnCommand { get; set; }

    internal static Func<BitGrid, Task> OnBitGrid { get; set; }

    internal static Func<MessageDecoder, Task> OnResponse { get; set; }

    internal static Func<ByteSegment, Task> OnPayload { get; set; }

    internal static Func<Request, Task> OnRequest { get; set; }

    static UdpLink()
    {
        DeviceOptionsTemplate = new DeviceOptions();
        DeviceListTemplate = new DeviceListPacket();
        BitGridTemplate = new BitGrid();
        DescriptorTemplate = new Descriptor();
        RequestTemplate = new Request();

        IsEnabled = false;
        IsShuttingDown = false;

        // Lets the receive loop exit after its current receive returns when the process ends.
        AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
        {
            IsShuttingDown = true;
        };
    }

    internal UdpLink(int localPort, int remotePort)
    {
        _cancellation = new CancellationTokenSource();
        _lastSeen = DateTime.MinValue;

        _localEndPoint = new IPEndPoint(IPAddress.Loopback, localPort);
        _remoteEndPoint = new IPEndPoint(IPAddress.Loopback, remotePort);
        _client = new UdpClient(_localEndPoint);

        // Receiving starts as soon as the socket is bound, before any handler may be assigned.
        // Packets arriving for an unset handler are dropped.
        Task.Run(() => ReceiveLoopAsync(), _cancellation.Token);
    }

    /// <summary>
    /// 受信を止めてソケットを閉じる
    /// </summary>
    internal async Task CloseAsync()
    {
        // Set before the wake-up send below, so the receive loop sees it and exits instead of
        // dispatching that byte.
        _closing = true;
        _cancellation.Cancel(false);

        // 受信待ちを解除するため自分宛てに1バイト送る
        await _client.SendAsync(new byte[] { 1 }, 1, _localEndPoint);

        _client.Close();

        // Returns only once the receive loop has set _receiveLoopEnded. It polls every 10 ms.
        await Task.Run(() => WaitForReceiveLoopAsync());
    }

    /// <summary>
    /// The packet is four bytes of kind (BitConverter byte order) followed by payloadLength bytes.
    /// offset is advanced by four rather than set, so callers pass 0. For example, payloadLength 3
    /// gives 7 bytes and offset 4.
    /// </summary>
    internal static byte[] AllocatePacket(ChunkKind kind, int payloadLength, ref int offset)
    {
        byte[] packet = new byte[LengthPrefixSize + payloadLength];

        BitConverter.GetBytes((int)kind).CopyTo(packet, 0);

        offset = offset + LengthPrefixSize;
        return packet;
    }

    private static byte[] BuildPacket(ChunkKind kind, byte[] payload = null)
    {
        int offset = 0;

        byte[] packet = AllocatePacket(kind, payload != null ? payload.Length : 0, ref offset);

        if (payload != null)
        {
            Buffer.BlockCopy(payload, 0, packet, offset, payload.Length);
        }

        return packet;
    }

    /// <summary>
    /// 相手から最近ハートビートを受信しているか
    /// </summary>
    private bool IsConnected()
    {
        // When _lastSeen is MinValue, the difference is huge, so this is false until a heartbeat
        // arrives.
        return DateTime.Now - _lastSeen < TimeSpan.FromSeconds(4);
    }

    /// <summary>
    /// Send failures are swallowed, so callers get no error.
    /// </summary>
    private async Task SendAsync(byte[] packet)
    {
        try
        {
            await _client.SendAsync(packet, packet.Length, _remoteEndPoint);
        }
        catch
        {
        }
    }

    /// <summary>
    /// 受信したパケットを種別ごとに処理する
    /// </summary>
    private async Task DispatchAsync(byte[] buffer)
    {
        ChunkKind kind = (ChunkKind)BitConverter.ToInt32(buffer, 0);

        switch (kind)
        {
            case ChunkKind.HeartbeatRequest:
                // _lastSeen is MinValue at start and after ConnectAsync or ResetLastSeen, so
                // OnStart runs on the first heartbeat of each connection.
                if (_lastSeen == DateTime.MinValue)
                {
                    if (OnStart != null)
                    {
                        await OnStart();
                    }
                }

                // This is updated after OnStart completes. While OnStart runs, IsConnected is
                // still false, so sends gated on it are skipped.
                _lastSeen = DateTime.Now;

                await SendAsync(BuildPacket(ChunkKind.HeartbeatResponse, null));
                break;

            case ChunkKind.DeviceOptions:
                if (OnSession != null)
                {
                    DeviceOptions session = (DeviceOptions)DeviceOptionsTemplate.Parse(buffer);
                    await OnSession(session);
                }
                break;

            case ChunkKind.DeviceList:
                await ((DeviceListPacket)DeviceListTemplate.Parse(buffer)).ApplyAsync();
                break;

            case ChunkKind.BitGrid:
                if (OnBitGrid != null)
                {
                    await OnBitGrid((BitGrid)BitGridTemplate.Parse(buffer));
                }
                break;

            case ChunkKind.Descriptor:
                await ((Descriptor)DescriptorTemplate.Parse(buffer)).ApplyAsync();
                break;

            case ChunkKind.Request:
                if (OnRequest != null)
                {
                    await OnRequest((Request)RequestTemplate.Parse(buffer));
                }
                break;

            case ChunkKind.ControlStatus:
                if (OnNotification != null)
                {
                    await OnNotification((ControlStatusFrame)new ControlStatusFrame().Parse(buffer));
                }
                break;

            case ChunkKind.Feature:
                if (OnCommand != null)
                {
                    await OnCommand((FeatureFrame)new FeatureFrame().Parse(buffer));
                }
                break;

            case ChunkKind.Response:
                if (OnResponse != null)
                {
                    await OnResponse((MessageDecoder)new MessageDecoder().Parse(buffer));
                }
                break;

            case ChunkKind.Reset:
                // Copied to a local so a concurrent reset of OnReset to null between the check and
                // the call cannot throw.
                Action reset = OnReset;
                if (reset != null)
                {
                    reset();
                }
                break;

            case ChunkKind.Value:
                if (OnPayload != null)
                {
                    // Only an 8-byte packet is accepted: the 4-byte kind plus one Int32 value. Any
                    // other length is dropped.
                    if (buffer.Length == 8)
                    {
                        ByteSegment value = (ByteSegment)BitConverter.ToInt32(buffer, 4);
                        await OnPayload(value);
                    }
                }
                break;
        }
    }

    internal void ResetLastSeen()
    {
        _lastSeen = DateTime.MinValue;
    }

    private void WriteFlags(byte[] buffer, ref int offset)
    {
        // Anything other than true is written as 0. Each flag takes exactly one byte.
        buffer[offset] = (byte)(Configuration.Current.Flag1 == true ? 1 : 0);
        buffer[offset + 1] = (byte)(Configuration.Current.Flag2 == true ? 1 : 0);
        buffer[offset + 2] = (byte)(Configuration.Current.Flag3 == true ? 1 : 0);
        offset = offset + FlagCount;
    }

    internal async Task ReadLoopAsync()
    {
        if (IsEnabled == false || IsConnected() == false)
        {
            return;
        }

        string name = Configuration.CurrentName;

        byte[] nameBytes = Encoding.ASCII.GetBytes(name);
        ushort nameBytesLength = (ushort)nameBytes.Length;
        // The character count is written. ASCII yields one byte per character, so it equals
        // nameBytesLength. For example, "ABC" gives a 4+3+2+3 = 12 byte packet.
        ushort nameLength = (ushort)name.Length;

        int offset = 0;
        byte[] packet = AllocatePacket(ChunkKind.Identity, 2 + nameBytesLength + FlagCount, ref offset);

        WriteFlags(packet, ref offset);

        BitConverter.GetBytes(nameLength).CopyTo(packet, offset);
        offset += 2;

        nameBytes.CopyTo(packet, offset);
        offset += nameBytesLength;

        await SendAsync(packet);
    }

    internal async Task ApplyConfigurationAsync(Configuration configuration)
    {
        if (IsEnabled == false || IsConnected() == false)
        {
            return;
        }

        int offset = 0;
        byte[] packet = AllocatePacket(ChunkKind.Configuration, FlagCount, ref offset);

        WriteFlags(packet, ref offset);

        await SendAsync(packet);
    }

    internal async Task SendDeviceAsync(bool flag, DeviceType deviceType = DeviceType.All, uint deviceId = uint.MaxValue, string path = null)
    {
        if (IsEnabled == false || IsConnected() == false)
        {
            return;
        }

        int offset = 0;
        // The payload has a fixed size. Path bytes beyond the buffer make CopyTo throw, and an
        // absent or short path leaves the tail zero.
        byte[] packet = AllocatePacket(ChunkKind.Device, 1 + 4 + 4 + Configuration.MaxFileNameLength * 2, ref offset);

        packet[offset] = (byte)(flag == true ? 1 : 0);
        offset++;

        BitConverter.GetBytes((uint)deviceType).CopyTo(packet, offset);
        offset += 4;

        BitConverter.GetBytes(deviceId).CopyTo(packet, offset);
        offset += 4;

        if (string.IsNullOrEmpty(path) == false)
        {
            Encoding.UTF8.GetBytes(path).CopyTo(packet, offset);
        }

        await SendAsync(packet);
    }

    internal async Task HandleAsync(ConfigEncoder options)
    {
        if (IsEnabled == false || IsConnected() == false)
        {
            return;
        }

        await SendAsync(options.ToBytes());
    }

    internal async Task ProcessAsync(EncodedText text)
    {
        if (IsEnabled == false || IsConnected() == false)
        {
            return;
        }

        await SendAsync(text.ToBytes());
    }

    internal async Task TransmitAsync(Payload payload)
    {
        if (IsEnabled == false || IsConnected() == false)
        {
            return;
        }

        await SendAsync(payload.ToBytes());
    }

    internal async Task ToggleAsync(bool enabled)
    {
        if (IsEnabled == false || IsConnected() == false)
        {
            return;
        }

        int offset = 0;
        byte[] packet = AllocatePacket(ChunkKind.Toggle, 1, ref offset);
        packet[offset] = (byte)(enabled == true ? 1 : 0);

        await SendAsync(packet);
    }

    internal async Task ConnectAsync(bool sendRequest = true)
    {
        if (sendRequest == true)
        {
            await SendAsync(BuildPacket(ChunkKind.Connect, null));
        }

        // Marks the link as unseen so gated sends wait for a fresh heartbeat, which also triggers
        // OnStart.
        _lastSeen = DateTime.MinValue;
    }

    internal async Task SetModeAsync(bool mode)
    {
        await SendAsync(BuildPacket(ChunkKind.Mode, new byte[] { (byte)(mode == true ? 1 : 0) }));
    }

    internal async Task SendMessageAsync(byte[] address, string first, string second)
    {
        // Enabled first so ToggleAsync is not skipped by its IsEnabled check. It still needs a
        // live connection. The text itself is sent regardless.
        IsEnabled = true;

        await ToggleAsync(false);

        byte[] firstBytes = Encoding.UTF8.GetBytes(first);
        byte[] secondBytes = Encoding.ASCII.GetBytes(second);

        ushort firstLength = (ushort)firstBytes.Length;
        ushort secondLength = (ushort)secondBytes.Length;

        int offset = 0;
        // Layout: kind, 6-byte address, first length, second length, first as UTF-8, second as
        // ASCII. For example, "ab" and "c" give 4+6+2+2+2+1 = 17 bytes.
        byte[] packet = AllocatePacket(ChunkKind.Text, HeaderSize + 2 + 2 + firstLength + secondLength, ref offset);

        // A shorter address leaves zero padding. Anything past six bytes is not copied.
        Buffer.BlockCopy(address, 0, packet, offset, Math.Min(HeaderSize, address.Length));
        offset += HeaderSize;

        BitConverter.GetBytes(firstLength).CopyTo(packet, offset);
        offset += 2;

        BitConverter.GetBytes(secondLength).CopyTo(packet, offset);
        offset += 2;

        Buffer.BlockCopy(firstBytes, 0, packet, offset, firstLength);
        offset += firstLength;

        Buffer.BlockCopy(secondBytes, 0, packet, offset, secondLength);
        offset += secondLength;

        await SendAsync(packet);
    }

    internal async Task DisposeAsync()
    {
        await SendAsync(BuildPacket(ChunkKind.Disconnect, null));
    }

    internal async Task StopAsync()
    {
        // Cleared before sending Stop so incoming packets stop being dispatched right away.
        IsEnabled = false;

        await SendAsync(BuildPacket(ChunkKind.Stop, null));
    }

    /// <summary>
    /// 受信ループ
    /// </summary>
    private async Task ReceiveLoopAsync()
    {
        while (IsShuttingDown == false)
        {
            byte[] buffer = null;

            try
            {
                UdpReceiveResult result = await _client.ReceiveAsync();
                buffer = result.Buffer;
            }
            catch
            {
            }

            // Checked after every receive, including one that threw because the socket was closed.
            // This lets the self-sent byte or the close end the loop.
            if (_closing == true)
            {
                break;
            }

            // A packet shorter than four bytes has no readable kind, so it is skipped.
            if (buffer == null || buffer.Length < LengthPrefixSize)
            {
                continue;
            }

            // While disabled, packets are read and discarded. Heartbeats then go unanswered and
            // _lastSeen stops advancing.
            if (IsEnabled == true)
            {
                await DispatchAsync(buffer);
            }
        }

        _receiveLoopEnded = true;
    }

    private async Task WaitForReceiveLoopAsync()
    {
        while (_receiveLoopEnded == false)
        {
            await Task.Delay(10);
        }
    }
}
