using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// UDP 브릿지 클래스
/// 
/// 역할:
/// - 외부 프로그램과 로컬(루프백) UDP 통신
/// - 명령 및 바이너리 데이터 송신
/// </summary>
internal partial class AsyncWorkflow
{
    #region Constants

    internal const int LengthPrefixSize = 4;

    internal const int KeySize = 32;

    internal const int BlockSize = 16;

    private const int FlagsLength = 9;

    #endregion

    #region Shared State

    /// <summary>
    /// These static readonly instances are created once per AppDomain, and every AsyncWorkflow
    /// instance shares them.
    /// </summary>
    private static readonly SessionContext sessionContext = new SessionContext();
    private static readonly DeviceInfoList deviceRegistry = new DeviceInfoList();
    private static readonly DeviceEntryList deviceEntries = new DeviceEntryList();
    private static readonly BoolMatrixReader matrixReader = new BoolMatrixReader();
    private static readonly HidDeviceLoader hidLoader = new HidDeviceLoader();
    private static readonly DfuDeviceListLoader controlBus = new DfuDeviceListLoader();
    private static readonly StatusPacket frameBuffer = new StatusPacket();
    private static readonly ConfigPacket configPacket = new ConfigPacket();
    /// <summary>
    /// These flags are static, so setting one through the properties below changes it for every
    /// instance.
    /// </summary>
    private static bool isReady = false;
    private static bool isLinkOpen = false;
    /// <summary>
    /// Each callback stays null until a caller assigns it through the matching static property.
    /// </summary>
    private static Func<Task> onConnected;
    private static Func<SessionContext, Task> onPacketIn;
    private static Action onReset;
    private static Func<StatusReport, Task> onStatusReport;
    private static Func<BoolMatrixReader, Task> onFrameReceived;
    private static Func<MessageReader, Task> onAxisUpdate;
    private static Func<AxisState, Task> onButtonUpdate;
    private static Func<ButtonState, Task> onSignalUpdate;
    private static Func<StatusPacket, Task> onBufferFlush;
    private static Func<ConfigPacket, Task> onTableRefresh;

    #endregion

    #region Private Fields

    private readonly UdpClient socket;
    private readonly IPEndPoint localEndPoint;
    private readonly IPEndPoint remoteEndPoint;
    private readonly CancellationTokenSource cancellation;
    /// <summary>
    /// Starts at DateTime.MinValue, which makes the gap in IsConnectionAlive huge, so the link
    /// reads as not alive until this field is updated.
    /// </summary>
    private DateTime lastReceivedUtc;
    private bool isDisposed;
    private bool isStarted;

    #endregion

    #region Properties

    internal static bool IsReady
    {
        get { return isReady; }
        set { isReady = value; }
    }

    internal static bool IsLinkOpen
    {
        get { return isLinkOpen; }
        set { isLinkOpen = value; }
    }

    internal static Func<Task> OnConnected
    {
        get { return onConnected; }
        set { onConnected = value; }
    }

    internal static Func<SessionContext, Task> OnPacketIn
    {
        get { return onPacketIn; }
        set { onPacketIn = value; }
    }

    internal static Action OnReset
    {
        get { return onReset; }
        set { onReset = value; }
    }

    internal static Func<StatusReport, Task> OnStatusReport
    {
        get { return onStatusReport; }
        set { onStatusReport = value; }
    }

    internal static Func<BoolMatrixReader, Task> OnFrameReceived
    {
        get { return onFrameReceived; }
        set { onFrameReceived = value; }
    }

    internal static Func<MessageReader, Task> OnAxisUpdate
    {
        get { return onAxisUpdate; }
        set { onAxisUpdate = value; }
    }

    internal static Func<AxisState, Task> OnButtonUpdate
    {
        get { return onButtonUpdate; }
        set { onButtonUpdate = value; }
    }

    internal static Func<ButtonState, Task> OnSignalUpdate
    {
        get { return onSignalUpdate; }
        set { onSignalUpdate = value; }
    }

    internal static Func<StatusPacket, Task> OnBufferFlush
    {
        get { return onBufferFlush; }
        set { onBufferFlush = value; }
    }

    internal static Func<ConfigPacket, Task> OnTableRefresh
    {
        get { return onTableRefresh; }
        set { onTableRefresh = value; }
    }

    #endregion

    #region Constructor

    static AsyncWorkflow()
    {
        // The static constructor runs once before the class is first used, so
        // ExitHandler.Instance.OnExit is subscribed to ProcessExit only once, however many
        // instances are created.
        AppDomain.CurrentDomain.ProcessExit += ExitHandler.Instance.OnExit;
    }

    /// <summary>
    /// UDP 브릿지 생성자
    /// </summary>
    /// <param name="localPort">로컬 수신 포트</param>
    /// <param name="remotePort">원격 송신 포트</param>
    internal AsyncWorkflow(int localPort, int remotePort)
    {
        cancellation = new CancellationTokenSource();
        lastReceivedUtc = DateTime.MinValue;

        localEndPoint = new IPEndPoint(IPAddress.Loopback, localPort);
        remoteEndPoint = new IPEndPoint(IPAddress.Loopback, remotePort);
        // Binding happens here, so the constructor throws a SocketException if the local port is
        // already taken.
        socket = new UdpClient(localEndPoint);

        // Fire-and-forget: the token only stops the task from starting if it is already cancelled,
        // and nothing here observes exceptions from the receive loop.
        Task.Run(() => ReceiveDatagramAsync(), cancellation.Token);
    }

    #endregion

    #region Binary Serialization

    /// <summary>
    /// 메시지 타입 헤더(4바이트)를 포함한 버퍼 생성
    /// </summary>
    internal static byte[] CreateHeader(MessageKind type, int payloadLength, ref int offset)
    {
        // The length is 4 + payloadLength; for example, payloadLength 10 gives a 14-byte buffer
        // whose type sits in bytes 0 to 3 in the machine's byte order.
        byte[] buffer = new byte[4 + payloadLength];

        // 메시지 타입 (4바이트)
        BitConverter.GetBytes((int)type).CopyTo(buffer, 0);
        // offset is increased by 4, not set to 4, so a caller must pass 0 for it to mark where the
        // payload starts.
        offset += 4;

        return buffer;
    }

    /// <summary>
    /// 헤더와 payload를 합쳐 메시지 생성
    /// </summary>
    private static byte[] BuildMessage(MessageKind type, byte[] payload = null)
    {
        int offset = 0;
        // A null payload gives a 4-byte buffer that holds only the type.
        byte[] buffer = CreateHeader(type, payload != null ? payload.Length : 0, ref offset);

        if (payload != null)
            Buffer.BlockCopy(payload, 0, buffer, offset, payload.Length);

        return buffer;
    }

    #endregion

    #region Utility Methods

    /// <summary>
    /// 타임아웃
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool IsConnectionAlive()
    {
        // This is true only when fewer than 2 seconds have passed since lastReceivedUtc; the
        // comparison uses local DateTime.Now.
        return DateTime.Now.Subtract(lastReceivedUtc).TotalSeconds < 2.0;
    }

    #endregion

    #region Send Methods

    /// <summary>
    /// 버퍼 전송
    /// </summary>
    private async Task WriteBufferAsync(byte[] buffer)
    {
        // SendRawAsync already catches its own errors, so this outer catch only logs failures
        // raised outside the socket call.
        try
        {
            await SendRawAsync(buffer);
        }
        catch (Exception ex)
        {
            Debug.WriteLine($"AD 전송 오류: {ex.Message}");
        }
    }

    /// <summary>
    /// 바이너리 포맷 응답 처리
    /// </summary>
    private async Task SendRawAsync(byte[] payload)
    {
        try
        {
            await socket.SendAsync(payload, payload.Length, remoteEndPoint);
        }
        catch (Exception ex)
        {
            Debug.WriteLine($"[UDPBridge] 바이너리 응답 전송 오류: {ex.Message}");
        }
    }

    /// <summary>
    /// Putting the timestamp back to MinValue makes IsConnectionAlive false until the next update.
    /// </summary>
    internal void ResetTimestamp()
    {
        lastReceivedUtc = DateTime.MinValue;
    }

    /// <summary>
    /// 명령 전송
    /// </summary>
    internal async Task SendCommandAsync(bool isPressed, WelraNia.Bridge.Device.DeviceType deviceType = WelraNia.Bridge.Device.DeviceType.All, uint mask = 0xFFFFFFFF, string targetAircraft = null)
    {
        try
        {
            byte[] buffer;

            // UTF-8 문자열 형식인 경우 (JSON 문자열)
            string message = $@"{{""type"":8,"" DeviceType "":{(int)deviceType},""command"":{(isPressed ? "1" : "0")}, ""Mask"":{mask}, ""TargetAircraft"":{(targetAircraft != null ? $"\"{targetAircraft}\"" : "null")}}}";
            buffer = Encoding.UTF8.GetBytes(message);

            try
            {
                await socket.SendAsync(buffer, buffer.Length, remoteEndPoint);
                // The mask is logged as eight hex digits, so the default shows as 0xFFFFFFFF.
                Debug.WriteLine($"[UDPBridge] 명령 전송: Device={deviceType}, IsPressed={isPressed}, Mask=0x{mask:X8}");
            }
            catch (Exception e)
            {
                // The inner catch logs socket send failures, and the outer one catches errors
                // raised while building the message.
                Debug.WriteLine($"send fail : {e.Message}");
            }
        }
        catch (Exception ex)
        {
            Debug.WriteLine($"Command 오류: {ex.Message}");
        }
    }

    /// <summary>
    /// FrameSync 메시지 전송
    /// 
    /// 형식:
    /// {
    ///   "type": 2 (FrameSync)
    /// }
    /// </summary>
    internal async Task DispatchAsync(DataRecord input)
    {
        try
        {
            // JSON 형식 {"type":2}
            string message = @"{""type"":2}";
            // Every call sends the same fixed text, whatever DataRecord it is given.
            byte[] buffer = Encoding.UTF8.GetBytes(message);
            await socket.SendAsync(buffer, buffer.Length, remoteEndPoint);
        }
        catch (Exception ex)
        {
            Debug.WriteLine($"[UDPBridge] FrameSync 전송 실패: {ex.Message}");
        }
    }

    #endregion
}
