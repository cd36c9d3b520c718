/*
 * Exchanges framed UDP datagrams over the loopback interface. Each instance binds a local port,
 * sends to a second port and starts its receive loop on the thread pool as soon as it is
 * constructed. Outgoing packets put a four-byte encoding kind in front of an optional payload.
 * Send failures go to a log instead of being thrown. A last-seen timestamp drives a half-second
 * liveness check, and the static delegate properties are settable hooks for reacting to traffic.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

internal partial class AsyncFileWorker
{
    internal const int HeaderSize = 4;
    internal const int MaxPayloadSize = 32;
    internal const int ChecksumSize = 16;
    private const int RetryCount = 3;

    private static readonly FlagsRecord catalogFactory = new FlagsRecord();
    private static readonly DeviceTable2 routeTable = new DeviceTable2();
    private static readonly DeviceTable codecFactory = new DeviceTable();
    private static readonly BitUnpacker deviceSession = new BitUnpacker();
    private static readonly HidDeviceLoader telemetryState = new HidDeviceLoader();
    private static readonly SerialDeviceLoader commandState = new SerialDeviceLoader();
    private static readonly StatusRecord statusState = new StatusRecord();
    private static readonly FrameHeader heartbeatState = new FrameHeader();

    internal static bool PollingEnabled { get; set; } = false;
    internal static bool LinkReady { get; set; } = false;
    internal static Func<Task> ConnectHandler { get; set; }
    internal static Func<FlagsRecord, Task> FrameHandler { get; set; }
    internal static Func<CommandRecord, Task> CommandHandler { get; set; }
    internal static Action ResetHandler { get; set; }
    internal static Func<SettingsSerializer, Task> TelemetryHandler { get; set; }
    internal static Func<BitUnpacker, Task> DeviceHandler { get; set; }
    internal static Func<BinaryRecord, Task> StatusHandler { get; set; }
    internal static Func<HeaderWriter, Task> HeartbeatHandler { get; set; }
    internal static Func<FrameKind, Task> StopHandler { get; set; }
    internal static Func<StatusRecord, Task> ConfigHandler { get; set; }
    internal static Func<FrameHeader, Task> ScanHandler { get; set; }

    readonly UdpClient udpClient;
    readonly IPEndPoint localEndPoint;
    readonly IPEndPoint remoteEndPoint;

    readonly CancellationTokenSource cancelSource = new CancellationTokenSource();

    DateTime lastSeen = DateTime.MinValue;

    bool isConnected = false;
    bool isRunning = false;

    static AsyncFileWorker()
    {
        // A static constructor runs once per type before first use, so the shutdown handler is
        // subscribed a single time however many workers are created.
        AppDomain.CurrentDomain.ProcessExit += EventHandlers.Instance.OnShutdownRequested;
    }

    internal AsyncFileWorker(int listenPort, int sendPort)
    {
        remoteEndPoint = null;
        localEndPoint = null;
        udpClient = null;
        // Endpoint Designation
        localEndPoint = new IPEndPoint(IPAddress.Loopback, listenPort);
        remoteEndPoint = new IPEndPoint(IPAddress.Loopback, sendPort);
        // Binding here makes the constructor throw if listenPort is already in use, before the
        // receive loop below is ever started.
        udpClient = new UdpClient(localEndPoint);

        Task.Run(() => ReceiveLoopAsync(), cancelSource.Token);
    }

    /// <summary>
    /// Writes the kind into bytes 0 to 3 in platform byte order and advances offset past that
    /// header, leaving the payload bytes zero for the caller to fill. For length 3 the buffer is 7
    /// bytes and offset moves from 0 to 4.
    /// </summary>
    internal static byte[] ReadPayload(EncodingKind kind, int length, ref int offset)
    {
        byte[] output;
        output = new byte[HeaderSize + length];
        BitConverter.GetBytes((int)kind).CopyTo(output, 0);
        offset += HeaderSize;
        return output;
    }

    private static byte[] BuildPacket(EncodingKind kind, byte[] payload = null)
    {
        int offset = 0;
        // A null payload yields a header-only 4-byte packet. Otherwise the payload is copied in
        // starting at the offset ReadPayload advanced.
        byte[] packet = ReadPayload(kind, payload != null ? payload.Length : 0, ref offset);
        if (payload != null)
        {
            Array.Copy(payload, 0, packet, offset, payload.Length);
        }
        return packet;
    }

    /// <summary>
    /// True once more than 500 ms have passed since lastSeen. While lastSeen is DateTime.MinValue
    /// the difference is huge, so a timeout is always reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    bool IsTimedOut() => DateTime.Now - lastSeen > TimeSpan.FromMilliseconds(0.5 * 1000);

    async Task SendAsync(byte[] data)
    {
        try
        {
            await udpClient.SendAsync(data, data.Length, remoteEndPoint);
        }
        catch (Exception)
        {
            // Every send exception is caught and logged, so callers awaiting SendAsync never
            // observe a failure.
            SendDeviceDisplayLog("Bridge", "SendDatas Timeout");
        }
    }

    internal void ResetTimestamp()
    {
        // MinValue makes every IsTimedOut call return true until lastSeen is set again.
        lastSeen = DateTime.MinValue;
    }
}
