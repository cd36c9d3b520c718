using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WelraNia.Bridge.Device;
using WelraNia.Common;

internal class UdpBridge
{
    internal const int HeaderLength = 4;
    internal const int MagicLength = 6;
    internal const int DeviceNameLength = 12;
    private const int StatusLength = 3;
    private const double PeerTimeoutSeconds = 5;
    private const int StopPollMilliseconds = 10;

    private static readonly StatusMessage StatusReader;
    private static readonly DiagnosticMessage DiagnosticReader;
    private static readonly BitReader BitDecoder;
    private static readonly PackageIndex PackageIndexReader;
    private static readonly FirmwareInfo FirmwareReader;

    private readonly UdpClient _client;
    private readonly IPEndPoint _localEndPoint;
    private readonly IPEndPoint _remoteEndPoint;
    private readonly CancellationTokenSource _cancellation;
    private DateTime _lastReceived;
    private bool _stopRequested;
    private bool _receiveLoopStopped;

    internal static bool IsInitialized { get; set; }

    internal static bool IsReady { get; set; }

    internal static Func<Task> OnStart { get; set; }

    internal static Func<StatusMessage, Task> OnPacket { get; set; }

    internal static Func<CommandPacket, Task> OnTransportOpenedHandler { get; set; }

    internal static Action OnReset { get; set; }

    internal static Func<RequestMessage, Task> OnRequest { get; set; }

    internal static Func<BitReader, Task> OnEncoded { get; set; }

    internal static Func<WireMessage, Task> OnTransport { get; set; }

    internal static Func<DatagramKind, Task> OnDatagram { get; set; }

    internal static Func<FirmwareInfo, Task> OnFrame { get; set; }

    static UdpBridge()
    {
        StatusReader = new StatusMessage();
        DiagnosticReader = new DiagnosticMessage();
        BitDecoder = new BitReader();
        PackageIndexReader = new PackageIndex();
        FirmwareReader = new FirmwareInfo();
        IsInitialized = false;
        IsReady = false;
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => IsInitialized = true;
    }

    internal UdpBridge(int localPort, int remotePort)
    {
        _cancellation = new CancellationTokenSource();
        _lastReceived = DateTime.MinValue;
        _localEndPoint = new IPEndPoint(IPAddress.Loopback, localPort);
        _remoteEndPoint = new IPEndPoint(IPAddress.Loopback, remotePort);
        _client = new UdpClient(_localEndPoint);
        Task.Run(() => ReceiveLoopAsync(), _cancellation.Token);
    }

    internal async Task StartListening()
    {
        _cancellation.Cancel(false);
        _stopRequested = true;
        await _client.SendAsync(new byte[] { 1 }, 1, _localEndPoint);
        await Task.Run(() => WaitForReceiveLoopAsync());
        _client.Close();
    }

    internal static byte[] CreateHeaderBuffer(BlobFormat format, int payloadLength, ref int offset)
    {
        var buffer = new byte[HeaderLength + payloadLength];
        BitConverter.GetBytes((int)format).CopyTo(buffer, 0);
        offset += HeaderLength;
        return buffer;
    }

    private static byte[] CreatePacket(BlobFormat format, byte[] payload = null)
    {
        var offset = 0;
        var buffer = CreateHeaderBuffer(format, payload != null ? payload.Length : 0, ref offset);
        if (payload != null)
        {
            Buffer.BlockCopy(payload, 0, buffer, offset, payload.Length);
        }

        return buffer;
    }

    private bool IsPeerAlive()
    {
        return DateTime.Now - _lastReceived < TimeSpan.FromSeconds(PeerTimeoutSeconds);
    }

    private async Task SendAsync(byte[] data)
    {
        try
        {
            await _client.SendAsync(data, data.Length, _remoteEndPoint);
        }
        catch
        {
        }
    }

    private async Task DispatchAsync(byte[] data)
    {
        if (_lastReceived == DateTime.MinValue)
        {
            _lastReceived = DateTime.Now;
            if (OnStart != null)
            {
                await OnStart();
            }
        }
        else
        {
            _lastReceived = DateTime.Now;
        }

        var format = (BlobFormat)BitConverter.ToInt32(data, 0);
        switch (format)
        {
            case BlobFormat.Ping:
                await SendAsync(CreatePacket(BlobFormat.Pong));
                break;
            case BlobFormat.Status:
                var status = (StatusMessage)StatusReader.Parse(data);
                if (OnPacket != null)
                {
                    await OnPacket(status);
                }
                break;
            case BlobFormat.Command:
                if (OnTransportOpenedHandler != null)
                {
                    await OnTransportOpenedHandler((CommandPacket)new CommandPacket().Parse(data));
                }
                break;
            case BlobFormat.Request:
                byte[] payload = null;
                if (OnRequest != null && data.TryGetPayload(ref payload))
                {
                    await OnRequest((RequestMessage)new RequestMessage().Parse(payload));
                }
                break;
            case BlobFormat.Encoded:
                if (OnEncoded != null)
                {
                    await OnEncoded((BitReader)BitDecoder.Parse(data));
                }
                break;
            case BlobFormat.Transport:
                if (OnTransport != null)
                {
                    await OnTransport((WireMessage)new WireMessage().Parse(data));
                }
                break;
            case BlobFormat.Firmware:
                if (OnFrame != null)
                {
                    await OnFrame((FirmwareInfo)FirmwareReader.Parse(data));
                }
                break;
            case BlobFormat.Datagram:
                if (OnDatagram != null && data.Length == 8)
                {
                    await OnDatagram((DatagramKind)BitConverter.ToInt32(data, 4));
                }
                break;
            case BlobFormat.PackageIndex:
                await ((PackageIndex)PackageIndexReader.Parse(data)).ProcessAsync();
                break;
            case BlobFormat.Diagnostic:
                await ((DiagnosticMessage)DiagnosticReader.Parse(data)).ProcessAsync();
                break;
            case BlobFormat.Reset:
                OnReset?.Invoke();
                break;
        }
    }

    internal void ResetLastReceived()
    {
        _lastReceived = DateTime.MinValue;
    }

    private void WriteStatusFlags(byte[] buffer, ref int offset)
    {
        buffer[offset] = (byte)(Configuration.Current.ForwardInput ? 1 : 0);
        buffer[offset + 1] = (byte)(Configuration.Current.ForwardOutput ? 1 : 0);
        buffer[offset + 2] = (byte)(Configuration.Current.ForwardLighting ? 1 : 0);
        offset += StatusLength;
    }

    internal async Task RunAsync()
    {
        if (!IsReady || !IsPeerAlive())
        {
            return;
        }

        var name = Environment.MachineName;
        var nameBytes = Encoding.UTF8.GetBytes(name);
        var nameByteLength = (ushort)nameBytes.Length;
        var nameLength = (ushort)name.Length;
        var offset = 0;
        var buffer = CreateHeaderBuffer(BlobFormat.Frame, 2 + nameByteLength + StatusLength, ref offset);
        WriteStatusFlags(buffer, ref offset);
        BitConverter.GetBytes(nameLength).CopyTo(buffer, offset);
        offset += 2;
        nameBytes.CopyTo(buffer, offset);
        offset += nameByteLength;
        await SendAsync(buffer);
    }

    internal async Task ApplyConfigurationAsync(Configuration configuration)
    {
        if (!IsReady || !IsPeerAlive())
        {
            return;
        }

        var offset = 0;
        var buffer = CreateHeaderBuffer(BlobFormat.Configuration, StatusLength, ref offset);
        WriteStatusFlags(buffer, ref offset);
        await SendAsync(buffer);
    }

    internal async Task SetDeviceStateAsync(bool broadcast, DeviceType deviceKind = DeviceType.All, uint timeout = 4294967295u, string name = null)
    {
        if (!IsReady || !IsPeerAlive())
        {
            return;
        }

        var offset = 0;
        var buffer = CreateHeaderBuffer(BlobFormat.DeviceState, 4 + 4 + DeviceNameLength + 1, ref offset);
        BitConverter.GetBytes((uint)deviceKind).CopyTo(buffer, offset);
        offset += 4;
        BitConverter.GetBytes(timeout).CopyTo(buffer, offset);
        offset += 4;
        if (!string.IsNullOrEmpty(name))
        {
            var nameBytes = Encoding.ASCII.GetBytes(name);
            Buffer.BlockCopy(nameBytes, 0, buffer, offset, Math.Min(nameBytes.Length, DeviceNameLength));
        }

        offset += DeviceNameLength;
        buffer[offset] = (byte)(broadcast ? 1 : 0);
        offset++;
        await SendAsync(buffer);
    }

    internal async Task HandleRequestAsync(FlagPacker request)
    {
        if (!IsReady || !IsPeerAlive())
        {
            return;
        }

        await SendAsync(request.ToBytes());
    }

    internal async Task HandleResponseAsync(TextEncoder response)
    {
        if (!IsReady || !IsPeerAlive())
        {
            return;
        }

        await SendAsync(response.ToBytes());
    }

    internal async Task HandleCommandAsync(ImageHeader command)
    {
        if (!IsReady || !IsPeerAlive())
        {
            return;
        }

        await SendAsync(command.ToBytes());
    }

    internal async Task SendKeyBlobAsync(KeyBlobWriter status)
    {
        if (!IsReady || !IsPeerAlive())
        {
            return;
        }

        await SendAsync(status.ToBytes());
    }

    internal async Task SendControlAsync(ControlPacket control)
    {
        if (!IsReady || !IsPeerAlive())
        {
            return;
        }

        await SendAsync(control.ToBytes());
    }

    internal async Task HandleDeviceCommandAsync(KeyPacket command)
    {
        if (!IsReady || !IsPeerAlive())
        {
            return;
        }

        await SendAsync(command.ToBytes());
    }

    internal async Task BroadcastExportAsync(ExportRequest message)
    {
        if (!IsReady || !IsPeerAlive())
        {
            return;
        }

        var offset = 0;
        var buffer = CreateHeaderBuffer(BlobFormat.Export, 4, ref offset);
        BitConverter.GetBytes((uint)message).CopyTo(buffer, offset);
        await SendAsync(buffer);
    }

    internal async Task ShutdownAsync(bool forceReset = true)
    {
        if (forceReset)
        {
            await SendAsync(CreatePacket(BlobFormat.Disconnect));
        }

        _lastReceived = DateTime.MinValue;
    }

    internal async Task SetEnabledAsync(bool enabled)
    {
        await SendAsync(CreatePacket(BlobFormat.Enabled, new byte[] { (byte)(enabled ? 1 : 0) }));
    }

    internal async Task SendTextAsync(byte[] magic, string key, string value)
    {
        await ShutdownAsync(false);

        var keyBytes = Encoding.ASCII.GetBytes(key);
        var valueBytes = Encoding.UTF8.GetBytes(value);
        var keyLength = (ushort)keyBytes.Length;
        var valueLength = (ushort)valueBytes.Length;
        var offset = 0;
        var buffer = CreateHeaderBuffer(BlobFormat.Text, MagicLength + 2 + 2 + keyLength + valueLength, ref offset);
        Buffer.BlockCopy(magic, 0, buffer, offset, Math.Min(MagicLength, magic.Length));
        offset += MagicLength;
        BitConverter.GetBytes(keyLength).CopyTo(buffer, offset);
        offset += 2;
        BitConverter.GetBytes(valueLength).CopyTo(buffer, offset);
        offset += 2;
        Buffer.BlockCopy(keyBytes, 0, buffer, offset, keyLength);
        offset += keyLength;
        Buffer.BlockCopy(valueBytes, 0, buffer, offset, valueLength);
        offset += valueLength;
        await SendAsync(buffer);

        IsReady = true;
    }

    internal async Task InitializeAsync()
    {
        await SendAsync(CreatePacket(BlobFormat.Hello));
    }

    internal async Task ProbeAsync()
    {
        await SendAsync(CreatePacket(BlobFormat.Goodbye));
        IsReady = false;
    }

    private async Task ReceiveLoopAsync()
    {
        while (!_stopRequested)
        {
            byte[] data = null;
            try
            {
                var result = await _client.ReceiveAsync();
                data = result.Buffer;
            }
            catch
            {
                continue;
            }

            if (data == null || data.Length == 0)
            {
                continue;
            }

            if (_stopRequested)
            {
                break;
            }

            if (IsReady)
            {
                await DispatchAsync(data);
            }
        }

        _receiveLoopStopped = true;
    }

    private async Task WaitForReceiveLoopAsync()
    {
        while (!_receiveLoopStopped)
        {
            await Task.Delay(StopPollMilliseconds);
        }
    }
}
