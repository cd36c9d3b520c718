using WelraNia.Bridge.Device;
using WelraNia.Common;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Exchanges messages with the simulator over UDP on the loopback interface.
/// </summary>
internal class UdpCockpitLink
{
    internal const int HeaderLength = 4;
    internal const int PayloadIdLength = 6;
    internal const int DeviceNameLength = 12;
    private const int StatusFlagCount = 3;

    private static readonly FlagRecord _flagRecord = new FlagRecord();
    private static readonly DeviceListParser _deviceListParser = new DeviceListParser();
    private static readonly BitTable _bitTable = new BitTable();
    private static readonly DeviceList _deviceList = new DeviceList();
    private static readonly FirmwareHeader _firmwareHeader = new FirmwareHeader();

    private readonly UdpClient _udpClient;
    private readonly IPEndPoint _localEndPoint;
    private readonly IPEndPoint _remoteEndPoint;
    private readonly CancellationTokenSource _cancelTokenSource = new CancellationTokenSource();
    private DateTime _lastPesuodoUdpReceivedTime = DateTime.MinValue;
    private bool _stopRequested;
    private bool _receiveLoopExited;

    internal static bool IsConnected { get; set; } = false;

    internal static bool IsPaused { get; set; } = false;

    internal static Func<Task> ConnectHandler { get; set; }

    internal static Func<FlagRecord, Task> DeviceAddedHandler { get; set; }

    internal static Func<MessageDecoder, Task> ReportHandler { get; set; }

    internal static Action ShutdownHandler { get; set; }

    internal static Func<EventMessage, Task> EventCallback { get; set; }

    internal static Func<BitTable, Task> ChannelHandler { get; set; }

    internal static Func<Record, Task> QueryHandler { get; set; }

    internal static Func<PacketCode, Task> PacketHandler { get; set; }

    internal static Func<FirmwareHeader, Task> CommandHandler { get; set; }

    static UdpCockpitLink()
    {
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => IsPaused = true;
    }

    /// <summary>
    /// Initializes a new instance of the UdpCockpitLink class.
    /// </summary>
    /// <param name="sourcePort">The local port</param>
    /// <param name="targetPort">The remote port</param>
    internal UdpCockpitLink(int sourcePort, int targetPort)
    {
        _localEndPoint = new IPEndPoint(IPAddress.Loopback, sourcePort);
        _remoteEndPoint = new IPEndPoint(IPAddress.Loopback, targetPort);
        _udpClient = new UdpClient(_localEndPoint);

        _ = Task.Run(() => ReceiveData(), _cancelTokenSource.Token);
    }

    /// <summary>
    /// Stops the receive loop and closes the socket.
    /// </summary>
    internal async Task StartAsync()
    {
        _stopRequested = true;
        _cancelTokenSource.Cancel(false);
        await _udpClient.SendAsync(new byte[] { 1 }, 1, _localEndPoint);
        await Task.Run(() => WaitForReceiveLoopAsync());
        _udpClient.Close();
    }

    internal static byte[] BuildPacket(BlobKind kind, int payloadLength, ref int offset)
    {
        byte[] packet = new byte[HeaderLength + payloadLength];
        BitConverter.GetBytes((int)kind).CopyTo(packet, 0);
        offset = offset + HeaderLength;
        return packet;
    }

    private static byte[] BuildPacket(BlobKind kind, byte[] payload = null)
    {
        int offset = 0;
        byte[] packet = BuildPacket(kind, payload != null ? payload.Length : 0, ref offset);
        if (payload != null)
        {
            Buffer.BlockCopy(payload, 0, packet, offset, payload.Length);
        }
        return packet;
    }

    private bool IsRemoteAlive()
    {
        return DateTime.Now - _lastPesuodoUdpReceivedTime < TimeSpan.FromSeconds(5);
    }

    private async Task SendFixedLengthData(byte[] data)
    {
        try
        {
            await _udpClient.SendAsync(data, data.Length, _remoteEndPoint);
        }
        catch
        {
        }
    }

    private async Task HandleDatagramAsync(byte[] data)
    {
        if (!IsConnected)
            return;

        bool firstContact = _lastPesuodoUdpReceivedTime == DateTime.MinValue;
        _lastPesuodoUdpReceivedTime = DateTime.Now;
        if (firstContact && ConnectHandler != null)
        {
            await ConnectHandler();
        }

        if (data.Length < HeaderLength)
            return;

        BlobKind kind = (BlobKind)BitConverter.ToInt32(data, 0);
        switch (kind)
        {
            case BlobKind.Empty:
                await SendFixedLengthData(BuildPacket(BlobKind.Broadcast, null));
                break;
            case BlobKind.DeviceAdded:
                if (DeviceAddedHandler != null)
                    await DeviceAddedHandler(_flagRecord.Parse(data));
                break;
            case BlobKind.Report:
                if (ReportHandler != null)
                    await ReportHandler(new MessageDecoder().Parse(data));
                break;
            case BlobKind.Shutdown:
                ShutdownHandler?.Invoke();
                break;
            case BlobKind.Event:
                if (EventCallback != null)
                {
                    byte[] payload = null;
                    if (EventMessage.TryUnpack(data, ref payload))
                        await EventCallback(new EventMessage().Parse(payload));
                }
                break;
            case BlobKind.Channels:
                if (ChannelHandler != null)
                    await ChannelHandler(_bitTable.Parse(data));
                break;
            case BlobKind.Query:
                if (QueryHandler != null)
                    await QueryHandler(new Record().Parse(data));
                break;
            case BlobKind.DeviceDescriptors:
                await _deviceListParser.Parse(data).ApplyAsync();
                break;
            case BlobKind.DeviceList:
                await _deviceList.Parse(data).ApplyAsync();
                break;
            case BlobKind.Packet:
                if (PacketHandler != null && data.Length == 8)
                    await PacketHandler((PacketCode)BitConverter.ToInt32(data, 4));
                break;
            case BlobKind.Command:
                if (CommandHandler != null)
                    await CommandHandler(_firmwareHeader.Parse(data));
                break;
        }
    }

    internal void ResetLastSeen()
    {
        _lastPesuodoUdpReceivedTime = DateTime.MinValue;
    }

    private void WriteStatusFlags(byte[] buffer, ref int offset)
    {
        buffer[offset] = (byte)(ApplicationStatus.Current.IsScreenActive ? 1 : 0);
        buffer[offset + 1] = (byte)(ApplicationStatus.Current.IsOverlayActive ? 1 : 0);
        buffer[offset + 2] = (byte)(ApplicationStatus.Current.IsMemoryAvailable ? 1 : 0);
        offset = offset + StatusFlagCount;
    }

    /// <summary>
    /// Sends the application status flags together with the machine name.
    /// </summary>
    internal async Task ConnectAsync()
    {
        if (!IsConnected || !IsRemoteAlive())
            return;

        string machineName = Environment.MachineName;
        byte[] nameBytes = Encoding.ASCII.GetBytes(machineName);
        ushort nameLength = (ushort)nameBytes.Length;
        int offset = 0;
        byte[] packet = BuildPacket(BlobKind.Descriptor, sizeof(ushort) + nameLength + StatusFlagCount, ref offset);
        WriteStatusFlags(packet, ref offset);
        BitConverter.GetBytes((ushort)machineName.Length).CopyTo(packet, offset);
        offset += sizeof(ushort);
        nameBytes.CopyTo(packet, offset);
        offset += nameLength;
        await SendFixedLengthData(packet);
    }

    internal async Task ApplyConfigurationAsync(Configuration configuration)
    {
        if (!IsConnected || !IsRemoteAlive())
            return;

        int offset = 0;
        byte[] packet = BuildPacket(BlobKind.ApplicationStatus, StatusFlagCount, ref offset);
        WriteStatusFlags(packet, ref offset);
        await SendFixedLengthData(packet);
    }

    internal async Task QueryDevicesAsync(bool active, DeviceType deviceType = DeviceType.All, uint deviceId = uint.MaxValue, string deviceName = null)
    {
        if (!IsConnected || !IsRemoteAlive())
            return;

        int offset = 0;
        byte[] packet = BuildPacket(BlobKind.DeviceQuery, sizeof(uint) * 2 + DeviceNameLength + 1, ref offset);
        BitConverter.GetBytes((uint)deviceType).CopyTo(packet, offset);
        offset += sizeof(uint);
        BitConverter.GetBytes(deviceId).CopyTo(packet, offset);
        offset += sizeof(uint);
        if (!string.IsNullOrEmpty(deviceName))
        {
            Encoding.UTF8.GetBytes(deviceName).CopyTo(packet, offset);
        }
        offset += DeviceNameLength;
        packet[offset] = (byte)(active ? 1 : 0);
        offset++;
        await SendFixedLengthData(packet);
    }

    internal async Task SendStopAsync(TextRecord record)
    {
        if (!IsConnected || !IsRemoteAlive())
            return;

        await SendFixedLengthData(record.ToBytes());
    }

    internal async Task SendStartAsync(TextEncoder encoder)
    {
        if (!IsConnected || !IsRemoteAlive())
            return;

        await SendFixedLengthData(encoder.ToBytes());
    }

    internal async Task SendHeartbeatAsync(CompactRecordSerializer serializer)
    {
        if (!IsConnected || !IsRemoteAlive())
            return;

        await SendFixedLengthData(serializer.ToBytes());
    }

    internal async Task SendLabelsAsync(LabelBuffer labels)
    {
        if (!IsConnected || !IsRemoteAlive())
            return;

        await SendFixedLengthData(labels.ToBytes());
    }

    internal async Task SendAckAsync(AckRecord ack)
    {
        if (!IsConnected || !IsRemoteAlive())
            return;

        await SendFixedLengthData(ack.ToBytes());
    }

    internal async Task SendPingAsync(RecordSerializer serializer)
    {
        if (!IsConnected || !IsRemoteAlive())
            return;

        await SendFixedLengthData(serializer.ToBytes());
    }

    internal async Task UpdateSettingsAsync(LoadRequest request)
    {
        if (!IsConnected || !IsRemoteAlive())
            return;

        int offset = 0;
        byte[] packet = BuildPacket(BlobKind.LoadRequest, sizeof(uint), ref offset);
        BitConverter.GetBytes((uint)request).CopyTo(packet, offset);
        await SendFixedLengthData(packet);
    }

    internal async Task SetPausedAsync(bool notifyRemote = true)
    {
        if (notifyRemote)
        {
            await SendFixedLengthData(BuildPacket(BlobKind.Reset, null));
        }
        _lastPesuodoUdpReceivedTime = DateTime.MinValue;
    }

    internal async Task SetEnabledAsync(bool enabled)
    {
        await SendFixedLengthData(BuildPacket(BlobKind.Enable, new byte[] { (byte)(enabled ? 1 : 0) }));
    }

    internal async Task SendNamedPayloadAsync(byte[] payload, string name, string label)
    {
        await SetPausedAsync(false);

        byte[] nameBytes = Encoding.UTF8.GetBytes(name);
        byte[] labelBytes = Encoding.ASCII.GetBytes(label);
        ushort nameLength = (ushort)nameBytes.Length;
        ushort labelLength = (ushort)labelBytes.Length;
        int offset = 0;
        byte[] packet = BuildPacket(BlobKind.NamedPayload, PayloadIdLength + sizeof(ushort) * 2 + nameLength + labelLength, ref offset);
        Buffer.BlockCopy(payload, 0, packet, offset, Math.Min(PayloadIdLength, payload.Length));
        offset += PayloadIdLength;
        BitConverter.GetBytes(nameLength).CopyTo(packet, offset);
        offset += sizeof(ushort);
        BitConverter.GetBytes(labelLength).CopyTo(packet, offset);
        offset += sizeof(ushort);
        Buffer.BlockCopy(nameBytes, 0, packet, offset, nameLength);
        offset += nameLength;
        Buffer.BlockCopy(labelBytes, 0, packet, offset, labelLength);
        offset += labelLength;
        await SendFixedLengthData(packet);

        IsConnected = true;
    }

    internal async Task RefreshStatusAsync()
    {
        await SendFixedLengthData(BuildPacket(BlobKind.StatusRequest, null));
    }

    internal async Task DisconnectAsync()
    {
        await SendFixedLengthData(BuildPacket(BlobKind.Disconnect, null));
        IsConnected = false;
    }

    private async Task ReceiveData()
    {
        while (!IsPaused)
        {
            byte[] data = null;
            try
            {
                var result = await _udpClient.ReceiveAsync();
                data = result.Buffer;
            }
            catch
            {
                continue;
            }

            if (data == null)
                continue;
            if (_stopRequested)
                break;
            if (data.Length == 0 || !IsConnected)
                continue;

            await HandleDatagramAsync(data);
        }
        _receiveLoopExited = true;
    }

    private async Task WaitForReceiveLoopAsync()
    {
        while (!_receiveLoopExited)
        {
            await Task.Delay(10);
        }
    }
}
