/*
 * Runs a loopback UDP link to a peer process, exchanging binary packets that each begin with a
 * 4-byte packet kind written by BitConverter. The constructor binds the local port and starts a
 * background receive loop that reads one datagram at a time and dispatches it by kind to static
 * handler delegates. Heartbeats from the peer refresh a last-seen time, and most outgoing sends
 * are dropped when no heartbeat has arrived within three seconds or the process is exiting.
 * StopAsync sets a stop flag, wakes the blocked receive by sending a datagram to its own port,
 * waits for the loop to end, and then closes the socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WelraNia.Bridge.Device;
using WelraNia.Common;

internal class UdpBridgeClient
{
    /// <summary>
    /// Minimum frame length: frames shorter than this cannot hold a packet kind and are ignored.
    /// </summary>
    internal const int IntByteCount = 4;

    /// <summary>
    /// Fixed width of the identifier field in a Message packet; shorter identifiers are zero-padded
    /// and longer ones truncated.
    /// </summary>
    internal const int HeaderByteCount = 6;

    internal const int ExtendedHeaderByteCount = 12;

    private const int FlagByteCount = 3;

    /// <summary>
    /// Parser instances held statically and shared by every client; HandleFrameAsync calls Parse on
    /// them for their packet kinds.
    /// </summary>
    private static readonly DeviceState StateTemplate;

    private static readonly DeviceTable TableTemplate;

    private static readonly BitArrayReader BitReaderTemplate;

    private static readonly DfuDeviceCollection DfuTemplate;

    private static readonly FirmwareHeader FirmwareTemplate;

    private readonly UdpClient _udpClient;

    private readonly IPEndPoint _localEndPoint;

    private readonly IPEndPoint _remoteEndPoint;

    private readonly CancellationTokenSource _cancellation;

    /// <summary>
    /// DateTime.MinValue means no heartbeat since construction or the last reset; it drives both
    /// first-contact detection and the timeout check.
    /// </summary>
    private DateTime _lastSeen;

    /// <summary>
    /// Set by StopAsync and read by the receive loop after each receive returns.
    /// </summary>
    private bool _stopping;

    /// <summary>
    /// Set by the receive loop as it exits; WaitForReceiveLoopAsync polls it.
    /// </summary>
    private bool _receiveLoopEnded;

    /// <summary>
    /// Once true, gated sends return early and received frames are no longer dispatched.
    /// </summary>
    internal static bool ShuttingDown { get; set; }

    internal static bool TraceEnabled { get; set; }

    /// <summary>
    /// These handlers are static, so they are shared across all instances; a null handler causes
    /// frames of its kind to be dropped.
    /// </summary>
    internal static Func<Task> StartingHandler { get; set; }

    internal static Func<DeviceState, Task> MessageReceivedHandler { get; set; }

    internal static Func<HeaderMessage, Task> StatusChangedHandler { get; set; }

    internal static Action Stopped { get; set; }

    internal static Func<DeviceFeatures, Task> CommandHandler { get; set; }

    internal static Func<BitArrayReader, Task> InputHandler { get; set; }

    internal static Func<PacketParser, Task> ConfigHandler { get; set; }

    internal static Func<DataPacket, Task> DataHandler { get; set; }

    internal static Func<FirmwareHeader, Task> DeviceHandler { get; set; }

    static UdpBridgeClient()
    {
        StateTemplate = new DeviceState();
        TableTemplate = new DeviceTable();
        BitReaderTemplate = new BitArrayReader();
        DfuTemplate = new DfuDeviceCollection();
        FirmwareTemplate = new FirmwareHeader();
        ShuttingDown = false;
        TraceEnabled = false;
        AppDomain.CurrentDomain.ProcessExit += (sender, args) => ShuttingDown = true;
    }

    internal UdpBridgeClient(int localPort, int remotePort)
    {
        this._cancellation = new CancellationTokenSource();
        this._lastSeen = DateTime.MinValue;
        this._localEndPoint = new IPEndPoint(IPAddress.Loopback, localPort);
        this._remoteEndPoint = new IPEndPoint(IPAddress.Loopback, remotePort);
        // Binding to a local port that is already in use throws here, before the receive loop is
        // started.
        this._udpClient = new UdpClient(this._localEndPoint);
        // The token only stops the task if it is cancelled before the task starts; the loop itself
        // never reads it and ends through _stopping instead.
        Task.Run(new Func<Task>(this.ReceiveLoopAsync), this._cancellation.Token);
    }

    internal async Task StopAsync()
    {
        this._stopping = true;
        this._cancellation.Cancel(false);
        // ReceiveAsync has no cancellation, so a one-byte datagram sent to our own endpoint
        // unblocks it; _stopping is already set, so the loop exits without dispatching.
        await this._udpClient.SendAsync(new byte[] { 1 }, 1, this._localEndPoint);
        await Task.Run(new Func<Task>(this.WaitForReceiveLoopAsync));
        // Closed only after the loop has ended, so the socket is not closed under an active
        // receive.
        this._udpClient.Close();
    }

    /// <summary>
    /// Allocates 4 bytes for the kind plus the payload, writes the kind at index 0 and adds 4 to
    /// offset, so callers pass offset 0; for example, payloadLength 3 gives a 7-byte array with the
    /// payload at indexes 4 to 6.
    /// </summary>
    internal static byte[] EncodeHeader(PacketKind kind, int payloadLength, ref int offset)
    {
        byte[] destinationArray = new byte[4 + payloadLength];
        BitConverter.GetBytes((int)kind).CopyTo(destinationArray, 0);
        offset += 4;
        return destinationArray;
    }

    /// <summary>
    /// With no payload the result is a bare 4-byte packet holding only the kind.
    /// </summary>
    private static byte[] BuildPacket(PacketKind kind, byte[] payload = null)
    {
        int offset = 0;
        byte[] packet = EncodeHeader(kind, (payload != null) ? payload.Length : 0, ref offset);
        if (payload != null)
        {
            Array.Copy(payload, 0, packet, offset, payload.Length);
        }
        return packet;
    }

    /// <summary>
    /// Because the comparison is &gt;=, a heartbeat at 10:00:00 counts as timed out from 10:00:03;
    /// with _lastSeen at MinValue this is always true, so gated sends are dropped until the first
    /// heartbeat arrives.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool IsTimedOut()
    {
        return (DateTime.Now - this._lastSeen >= TimeSpan.FromSeconds(3.0));
    }

    /// <summary>
    /// Send failures are swallowed, so callers never see socket errors.
    /// </summary>
    private async Task SendPacketAsync(byte[] packet)
    {
        try
        {
            await this._udpClient.SendAsync(packet, packet.Length, this._remoteEndPoint);
        }
        catch
        {
        }
    }

    private async Task HandleFrameAsync(byte[] frame)
    {
        if (frame.Length < IntByteCount)
        {
            return;
        }
        PacketKind kind = (PacketKind)BitConverter.ToInt32(frame, 0);
        // Kinds with no case fall through and are silently ignored.
        switch (kind)
        {
            case PacketKind.Heartbeat:
                // StartingHandler fires only on the first heartbeat after construction or after
                // _lastSeen is reset, but every heartbeat is acknowledged.
                bool firstContact = this._lastSeen == DateTime.MinValue;
                this._lastSeen = DateTime.Now;
                await this.SendPacketAsync(BuildPacket(PacketKind.Acknowledge));
                if (firstContact && StartingHandler != null)
                {
                    await StartingHandler();
                }
                break;
            case PacketKind.DeviceState:
                DeviceState state = StateTemplate.Parse(frame);
                if (MessageReceivedHandler != null)
                {
                    await MessageReceivedHandler(state);
                }
                break;
            case PacketKind.Header:
                if (StatusChangedHandler != null)
                {
                    await StatusChangedHandler(new HeaderMessage().Parse(frame));
                }
                break;
            case PacketKind.Data:
                // A Data frame must be exactly 8 bytes: the kind followed by one int value.
                if (frame.Length == 8 && DataHandler != null)
                {
                    await DataHandler((DataPacket)BitConverter.ToInt32(frame, 4));
                }
                break;
            case PacketKind.Firmware:
                if (DeviceHandler != null)
                {
                    await DeviceHandler(FirmwareTemplate.Parse(frame));
                }
                break;
            case PacketKind.Features:
                if (CommandHandler != null)
                {
                    await CommandHandler(new DeviceFeatures().Parse(frame));
                }
                break;
            case PacketKind.ConfigReport:
                if (ConfigHandler != null)
                {
                    await ConfigHandler(new PacketParser().Parse(frame));
                }
                break;
            case PacketKind.Inputs:
                if (InputHandler != null)
                {
                    await InputHandler(BitReaderTemplate.Parse(frame));
                }
                break;
            case PacketKind.DeviceList:
                // DeviceList and DfuDevices frames are handled by their parsed objects and need no
                // delegate.
                await TableTemplate.Parse(frame).ProcessAsync();
                break;
            case PacketKind.DfuDevices:
                await DfuTemplate.Parse(frame).ProcessAsync();
                break;
            case PacketKind.Shutdown:
                // Copying the delegate into a local keeps the null check and the call on the same
                // instance.
                Action stopped = Stopped;
                if (stopped != null)
                {
                    stopped();
                }
                break;
        }
    }

    internal void ResetLastSeen()
    {
        this._lastSeen = DateTime.MinValue;
    }

    /// <summary>
    /// Writes the three flags of the current Configuration as 1 or 0 bytes and advances offset by
    /// 3.
    /// </summary>
    private void WriteFlags(byte[] buffer, ref int offset)
    {
        Configuration current = Configuration.Current;
        buffer[offset] = current.InputEnabled ? (byte)1 : (byte)0;
        buffer[offset + 1] = current.OutputEnabled ? (byte)1 : (byte)0;
        buffer[offset + 2] = current.LightsEnabled ? (byte)1 : (byte)0;
        offset += 3;
    }

    /// <summary>
    /// Layout is kind, three flag bytes, a 2-byte name length, then the UTF-8 machine name; for
    /// "PC-01" the payload is 3 + 2 + 5 = 10 bytes and the packet 14. The length field holds the
    /// name's character count, and the space reserved is its UTF-8 byte count; the two match for
    /// ASCII names.
    /// </summary>
    internal async Task SendStateAsync()
    {
        if (ShuttingDown || this.IsTimedOut())
        {
            return;
        }
        string name = Environment.MachineName;
        byte[] nameBytes = Encoding.UTF8.GetBytes(name);
        ushort nameByteCount = (ushort)nameBytes.Length;
        ushort nameLength = (ushort)name.Length;
        int offset = 0;
        byte[] packet = EncodeHeader(PacketKind.ClientState, 2 + nameByteCount + FlagByteCount, ref offset);
        this.WriteFlags(packet, ref offset);
        BitConverter.GetBytes(nameLength).CopyTo(packet, offset);
        offset += 2;
        nameBytes.CopyTo(packet, offset);
        offset += nameByteCount;
        await this.SendPacketAsync(packet);
    }

    /// <summary>
    /// Uses the flags of the passed config rather than Configuration.Current, in the same
    /// three-byte order as WriteFlags.
    /// </summary>
    internal async Task ApplyConfigurationAsync(Configuration config)
    {
        if (ShuttingDown || this.IsTimedOut())
        {
            return;
        }
        int offset = 0;
        byte[] packet = EncodeHeader(PacketKind.Configuration, FlagByteCount, ref offset);
        packet[offset] = config.InputEnabled ? (byte)1 : (byte)0;
        packet[offset + 1] = config.OutputEnabled ? (byte)1 : (byte)0;
        packet[offset + 2] = config.LightsEnabled ? (byte)1 : (byte)0;
        offset += FlagByteCount;
        await this.SendPacketAsync(packet);
    }

    /// <summary>
    /// Layout is kind, 4-byte device type, 4-byte device code, the ASCII debug message with no
    /// length prefix, then the active byte last; with no message the payload is 9 bytes and the
    /// packet 13.
    /// </summary>
    internal async Task SendDeviceCommandAsync(bool isActive, DeviceType deviceType = DeviceType.All, uint deviceCode = uint.MaxValue, string debugMessage = null)
    {
        if (ShuttingDown || this.IsTimedOut())
        {
            return;
        }
        byte[] message = string.IsNullOrEmpty(debugMessage) ? new byte[0] : Encoding.ASCII.GetBytes(debugMessage);
        int offset = 0;
        byte[] packet = EncodeHeader(PacketKind.DeviceCommand, 4 + 4 + message.Length + 1, ref offset);
        BitConverter.GetBytes((uint)deviceType).CopyTo(packet, offset);
        offset += 4;
        BitConverter.GetBytes(deviceCode).CopyTo(packet, offset);
        offset += 4;
        message.CopyTo(packet, offset);
        offset += message.Length;
        packet[offset] = isActive ? (byte)1 : (byte)0;
        offset++;
        await this.SendPacketAsync(packet);
    }

    /// <summary>
    /// Packet bytes come from the object's own Serialize; this method only applies the shutdown and
    /// timeout gate.
    /// </summary>
    internal async Task ProcessInputAsync(PacketBuilder packet)
    {
        if (ShuttingDown || this.IsTimedOut())
        {
            return;
        }
        await this.SendPacketAsync(packet.Serialize());
    }

    internal async Task ProcessStateAsync(TextPayload payload)
    {
        if (ShuttingDown || this.IsTimedOut())
        {
            return;
        }
        await this.SendPacketAsync(payload.Serialize());
    }

    internal async Task ProcessOutputAsync(OutputPacket packet)
    {
        if (ShuttingDown || this.IsTimedOut())
        {
            return;
        }
        await this.SendPacketAsync(packet.Serialize());
    }

    /// <summary>
    /// Produces a 5-byte packet: the kind plus one active byte.
    /// </summary>
    internal async Task SendStatusAsync(bool isActive)
    {
        if (ShuttingDown || this.IsTimedOut())
        {
            return;
        }
        int offset = 0;
        byte[] packet = EncodeHeader(PacketKind.Status, 1, ref offset);
        packet[offset] = isActive ? (byte)1 : (byte)0;
        await this.SendPacketAsync(packet);
    }

    /// <summary>
    /// Resetting makes the next received heartbeat count as first contact, firing StartingHandler
    /// again, and blocks gated sends until that heartbeat arrives.
    /// </summary>
    internal async Task SetHeartbeatAsync(bool reset = true)
    {
        if (reset)
        {
            this._lastSeen = DateTime.MinValue;
        }
        await this.SendPacketAsync(BuildPacket(PacketKind.Heartbeat));
    }

    /// <summary>
    /// Not gated by timeout or shutdown, so it is sent even before any heartbeat.
    /// </summary>
    internal async Task SetEnabledAsync(bool enabled)
    {
        await this.SendPacketAsync(BuildPacket(PacketKind.Enable, new byte[] { enabled ? (byte)1 : (byte)0 }));
    }

    /// <summary>
    /// Sends a heartbeat without resetting _lastSeen, then a packet of a 6-byte identifier, 2-byte
    /// prefix length, 2-byte text length, ASCII prefix and UTF-8 text; prefix "AB" with text "hi"
    /// gives a 14-byte payload and an 18-byte packet.
    /// </summary>
    internal async Task SendMessageAsync(byte[] identifier, string prefix, string text)
    {
        TraceEnabled = true;
        await this.SetHeartbeatAsync(false);
        byte[] prefixBytes = Encoding.ASCII.GetBytes(prefix);
        byte[] textBytes = Encoding.UTF8.GetBytes(text);
        ushort prefixLength = (ushort)prefixBytes.Length;
        ushort textLength = (ushort)textBytes.Length;
        int offset = 0;
        byte[] packet = EncodeHeader(PacketKind.Message, HeaderByteCount + 2 + 2 + prefixLength + textLength, ref offset);
        Array.Copy(identifier, 0, packet, offset, Math.Min(HeaderByteCount, identifier.Length));
        offset += HeaderByteCount;
        BitConverter.GetBytes(prefixLength).CopyTo(packet, offset);
        offset += 2;
        BitConverter.GetBytes(textLength).CopyTo(packet, offset);
        offset += 2;
        Array.Copy(prefixBytes, 0, packet, offset, prefixLength);
        offset += prefixLength;
        Array.Copy(textBytes, 0, packet, offset, textLength);
        offset += textLength;
        await this.SendPacketAsync(packet);
    }

    internal async Task RequestTimestampAsync()
    {
        await this.SendPacketAsync(BuildPacket(PacketKind.TimestampRequest));
    }

    /// <summary>
    /// Clears the trace flag locally before asking the peer to stop tracing.
    /// </summary>
    internal async Task StopListeningAsync()
    {
        TraceEnabled = false;
        await this.SendPacketAsync(BuildPacket(PacketKind.StopTrace));
    }

    /// <summary>
    /// Receive errors are swallowed and leave buffer null, so the loop continues; each frame is
    /// fully handled before the next receive, so a slow handler delays every later packet.
    /// </summary>
    private async Task ReceiveLoopAsync()
    {
        while (true)
        {
            byte[] buffer = null;
            try
            {
                UdpReceiveResult result = await this._udpClient.ReceiveAsync();
                buffer = result.Buffer;
            }
            catch
            {
            }
            // Checked after every receive, including the wake-up datagram from StopAsync, which is
            // the only exit from the loop.
            if (this._stopping)
            {
                this._receiveLoopEnded = true;
                return;
            }
            if (buffer != null && buffer.Length != 0 && !ShuttingDown)
            {
                await this.HandleFrameAsync(buffer);
            }
        }
    }

    /// <summary>
    /// Polls every 10 ms until the receive loop reports that it has exited.
    /// </summary>
    private async Task WaitForReceiveLoopAsync()
    {
        while (!this._receiveLoopEnded)
        {
            await Task.Delay(10);
        }
    }
}
