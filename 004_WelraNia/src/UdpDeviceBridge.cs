using WelraNia.Common;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class UdpDeviceBridge
{
    internal const int HeaderSize = 4;
    internal const int ChecksumSize = 6;
    internal const int RetryLimit = 12;
    private const int MsgDebugLog = 3;

    private readonly static ConfigurationRecord _emptyConfiguration;
    private readonly static DeviceEntryList _emptyDeviceList;
    private readonly static BitmapDecoder _emptyBitmap;
    private readonly static RecordReader _emptyRecord;
    private readonly static DeviceReport _emptyReport;

    static private bool _isDebugEnabled;
    static private bool _isLoggingEnabled;

    static UdpDeviceBridge()
    {
        _emptyConfiguration = new ConfigurationRecord();
        _emptyDeviceList = new DeviceEntryList();
        _emptyBitmap = new BitmapDecoder();
        _emptyRecord = new RecordReader();
        _emptyReport = new DeviceReport();
        _isDebugEnabled = false;
        _isLoggingEnabled = false;
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => BridgeState.IsShuttingDown = true;
    }

    internal static bool IsDebugEnabled { get => _isDebugEnabled; set => _isDebugEnabled = value; }
    internal static bool IsLoggingEnabled { get => _isLoggingEnabled; set => _isLoggingEnabled = value; }

    internal static Func<Task> ReadyHandler { get; set; }
    internal static Func<ConfigurationRecord, Task> MessageHandler { get; set; }
    internal static Func<CodeApplier, Task> ErrorHandler { get; set; }
    internal static Action ShutdownAction { get; set; }
    internal static Func<CapabilityReader, Task> DataHandler { get; set; }
    internal static Func<BitmapDecoder, Task> StatusHandler { get; set; }
    internal static Func<PayloadDecoder, Task> CommandHandler { get; set; }
    internal static Func<Stage, Task> FrameHandler { get; set; }
    internal static Func<DeviceReport, Task> TimeoutHandler { get; set; }

    private readonly UdpClient _sendClient;
    private readonly IPEndPoint _localSendPoint;
    private readonly IPEndPoint _localReceivePoint;
    private readonly CancellationTokenSource _receiveCancelTokenSource;
    private DateTime _lastSettingsUpdate;
    private bool _isClosing;
    private bool _receiveStopped;

    internal UdpDeviceBridge(int receivePort, int sendPort)
    {
        _receiveCancelTokenSource = new CancellationTokenSource();
        _lastSettingsUpdate = DateTime.MinValue;
        _localSendPoint = new IPEndPoint(IPAddress.Loopback, sendPort);
        _localReceivePoint = new IPEndPoint(IPAddress.Loopback, receivePort);
        _sendClient = new UdpClient(_localReceivePoint);
        Task.Factory.StartNew(ProcessReceive, _receiveCancelTokenSource.Token);
    }

    internal async Task StartListeningAsync()
    {
        _isClosing = true;
        _receiveCancelTokenSource.Cancel(false);

        _ = await _sendClient.SendAsync(new byte[] { 1 }, 1, _localReceivePoint);
        await Task.Run(() => WaitForReceiveLoopAsync());

        _sendClient.Close();
    }

    internal static byte[] EncodeFrame(CommandCode type, int size, ref int offset)
    {
        byte[] data = new byte[4 + size];

        BitConverter.GetBytes((int)type).CopyTo(data, 0);
        offset += 4;

        return data;
    }

    static private byte[] BuildFrame(CommandCode type, byte[] payload = null)
    {
        int offset = 0;
        byte[] frame = EncodeFrame(type, payload != null ? payload.Length : 0, ref offset);

        if (payload != null)
        {
            Buffer.BlockCopy(payload, 0, frame, offset, payload.Length);
        }

        return frame;
    }

    private bool NeedSendSettings()
    {
        return (DateTime.Now.Subtract(_lastSettingsUpdate).TotalMilliseconds > 500);
    }

    private async Task SendData(byte[] data)
    {
        try
        {
            _ = await _sendClient.SendAsync(data, data.Length, _localSendPoint);
        }
        catch
        {
        }
    }

    async private Task ProcessIncomingData(byte[] data)
    {
        var messageType = (CommandCode)BitConverter.ToInt32(data, 0);

        switch (messageType)
        {
            case CommandCode.Code1:
                if (_lastSettingsUpdate == DateTime.MinValue)
                {
                    _lastSettingsUpdate = DateTime.Now;
                    await SendData(BuildFrame(CommandCode.Code2));
                }
                else
                {
                    _lastSettingsUpdate = DateTime.Now;
                }
                break;

            case CommandCode.Ready:
                if (ReadyHandler != null)
                {
                    await ReadyHandler();
                }
                break;

            case CommandCode.Message:
                if (MessageHandler != null)
                {
                    ConfigurationRecord record = _emptyConfiguration.Parse(data);
                    await MessageHandler(record);
                }
                break;

            case CommandCode.Error:
                if (ErrorHandler != null)
                {
                    await ErrorHandler(new CodeApplier().Parse(data));
                }
                break;

            case CommandCode.Shutdown:
                ShutdownAction?.Invoke();
                break;

            case CommandCode.Data:
                if (DataHandler != null)
                {
                    await DataHandler(new CapabilityReader().Parse(data));
                }
                break;

            case CommandCode.Status:
                if (StatusHandler != null)
                {
                    await StatusHandler(_emptyBitmap.Parse(data));
                }
                break;

            case CommandCode.Command:
                if (CommandHandler != null)
                {
                    await CommandHandler(new PayloadDecoder().Parse(data));
                }
                break;

            case CommandCode.Stage:
                if (FrameHandler != null && data.Length == 8)
                {
                    var stage = (Stage)BitConverter.ToInt32(data, 4);
                    await FrameHandler(stage);
                }
                break;

            case CommandCode.Timeout:
                if (TimeoutHandler != null)
                {
                    await TimeoutHandler(_emptyReport.Parse(data));
                }
                break;

            case CommandCode.DeviceList:
                await _emptyDeviceList.Parse(data).ApplyAsync();
                break;

            case CommandCode.Records:
                await _emptyRecord.Parse(data).ReadAsync();
                break;

            default:
                break;
        }
    }

    internal void ResetActivity()
    {
        _lastSettingsUpdate = DateTime.MinValue;
    }

    private void WriteFlags(byte[] data, ref int offset)
    {
        data[offset] = Configuration.Current.InputsEnabled ? (byte)1 : (byte)0;
        data[offset + 1] = Configuration.Current.OutputsEnabled ? (byte)1 : (byte)0;
        data[offset + 2] = Configuration.Current.DisplaysEnabled ? (byte)1 : (byte)0;
        offset += 3;
    }

    internal async Task PollAsync()
    {
        string name = Environment.MachineName;
        byte[] nameBytes = Encoding.UTF8.GetBytes(name);
        ushort nameSize = (ushort)nameBytes.Length;
        ushort nameLength = (ushort)name.Length;
        int offset = 0;
        byte[] frame = EncodeFrame(CommandCode.Poll, 2 + nameSize + 3, ref offset);

        WriteFlags(frame, ref offset);
        BitConverter.GetBytes(nameLength).CopyTo(frame, offset);
        offset += 2;
        nameBytes.CopyTo(frame, offset);
        offset += nameSize;

        await SendData(frame);
    }

    internal async Task ApplyConfigurationAsync(Configuration configuration)
    {
        int offset = 0;
        byte[] frame = EncodeFrame(CommandCode.Configuration, 3, ref offset);

        WriteFlags(frame, ref offset);

        await SendData(frame);
    }

    internal async Task HandleCommandAsync(PayloadBuilder payload)
    {
        await SendData(payload.ToBytes());
    }

    internal async Task SendCommandAsync(CommandRecord command)
    {
        await SendData(command.ToBytes());
    }

    internal async Task SendRequestAsync(StatusRecord request)
    {
        await SendData(request.ToBytes());
    }

    internal async Task SendEnableInput(bool v)
    {
        int offset = 0;
        byte[] payload = EncodeFrame(CommandCode.EnableInput, 1, ref offset);
        payload[offset] = v ? (byte)1 : (byte)0;

        await SendData(payload);
    }

    internal async Task EnableInputTask(bool v = true)
    {
        if (v)
        {
            _lastSettingsUpdate = DateTime.MinValue;
        }

        await SendData(BuildFrame(CommandCode.ResetInput));
    }

    internal async Task SendFlagAsync(bool flag)
    {
        await SendData(BuildFrame(CommandCode.Flag, new byte[] { flag ? (byte)1 : (byte)0 }));
    }

    internal async Task SendNamedPacketAsync(byte[] header, string name, string value)
    {
        await EnableInputTask(false);

        byte[] nameBytes = Encoding.ASCII.GetBytes(name);
        byte[] valueBytes = Encoding.UTF8.GetBytes(value);
        ushort nameLength = (ushort)nameBytes.Length;
        ushort valueLength = (ushort)valueBytes.Length;
        int offset = 0;
        byte[] frame = EncodeFrame(CommandCode.NamedValue, 10 + nameLength + valueLength, ref offset);

        Buffer.BlockCopy(header, 0, frame, offset, Math.Min(6, header.Length));
        offset += 6;
        BitConverter.GetBytes(nameLength).CopyTo(frame, offset);
        offset += 2;
        BitConverter.GetBytes(valueLength).CopyTo(frame, offset);
        offset += 2;
        Buffer.BlockCopy(nameBytes, 0, frame, offset, nameLength);
        offset += nameLength;
        Buffer.BlockCopy(valueBytes, 0, frame, offset, valueLength);
        offset += valueLength;

        await SendData(frame);
        BridgeState.IsListening = true;
    }

    internal async Task DisconnectAsync()
    {
        await SendData(BuildFrame(CommandCode.Disconnect));
    }

    internal async Task StopListeningAsync()
    {
        await SendData(BuildFrame(CommandCode.StopListening));
        BridgeState.IsListening = false;
    }

    private async Task ProcessReceive()
    {
        while (true)
        {
            byte[] buffer = null;
            try
            {
                UdpReceiveResult r = await _sendClient.ReceiveAsync();
                buffer = r.Buffer;
            }
            catch
            {
            }

            if (buffer == null)
            {
                continue;
            }

            if (_isClosing)
            {
                _receiveStopped = true;
                return;
            }

            if (buffer.Length == 0)
            {
                continue;
            }

            await ProcessIncomingData(buffer);
        }
    }

    private async Task WaitForReceiveLoopAsync()
    {
        while (!_receiveStopped)
        {
            await Task.Delay(1);
        }
    }
}
