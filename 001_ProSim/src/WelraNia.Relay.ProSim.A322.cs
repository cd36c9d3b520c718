/*
 * Relays datagrams between a NamedOperationBase and a UDP socket bound to a free loopback port.
 * Main reads command-line options into static fields and starts a background receive loop that
 * passes each datagram to _operation.HandleData. It then creates the operation with Send and
 * PublishPort as callbacks and invokes it. Send writes to loopback at _port, and PublishPort
 * writes the socket's own port into an existing memory-mapped file. For the A322 aircraft type,
 * Main then waits on the parent process until it exits or _running is cleared.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using WelraNia.Relay.ProSim;

internal class Program
{
    private static int _parentProcessId;
    private static string _connectionName;
    private static ushort _port;
    private static NamedOperationBase _operation;
    private static Socket _socket;
    private static IPEndPoint _remoteEndPoint;
    private static readonly object _sendLock;

    private static ProSimAircraftType _aircraftType;
    private static bool _running;


    /// <summary>
    /// These defaults hold unless ParseArguments replaces them; a parent ID of -1 means none was
    /// given, so WatchParentProcess looks up no process.
    /// </summary>
    static Program()
    {
        _parentProcessId = -1;
        _connectionName = Module1.fl<string>(1155744885);
        _port = (ushort)Module1.fj<int>(-1843142152);
        _sendLock = new object();
        _aircraftType = ProSimAircraftType.None;
        _running = true;
    }

    private static void Main(string[] args)
    {
        ParseArguments(args);
        // The receiver starts before _operation is assigned, so datagrams that arrive in that gap
        // hit the null check in the loop and are dropped.
        StartReceiver();

        _operation =
            new NamedOperationBase(_connectionName, Send, PublishPort);
        _operation.Invoke();

        if (_aircraftType == ProSimAircraftType.A322)
            WatchParentProcess();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseArguments(string[] args)
    {
        // The index is not advanced past a consumed value, so each value is also compared against
        // the option names. ApplyNextArgument swallows parse failures and keeps the previous
        // value, e.g. a port of "70000" overflows ushort and the default stays.
        for (var i = 0; i < args.Length; i++)
        {
            var arg = args[i];
            if (arg.Equals(Module1.fb<string>(-916976482)))
            {
                // connection name
                ApplyNextArgument(args, i, value => _connectionName = value);
            }
            else if (arg.Equals(Module1.fr<string>(756388789)))
            {
                // port
                ApplyNextArgument(args, i, value => _port = ushort.Parse(value));
            }
            else if (arg.Equals(Module1.fp<string>(-700612183)))
            {
                // aircraft
                ApplyNextArgument(args, i, value =>
                {
                    if (Enum.TryParse(value, out ProSimAircraftType aircraftType))
                        _aircraftType = aircraftType;
                });
            }
            else if (arg.Equals(Module1.fr<string>(756388784)))
            {
                // pid
                ApplyNextArgument(args, i, value => _parentProcessId = int.Parse(value));
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void StartReceiver()
    {
        _remoteEndPoint = new IPEndPoint(IPAddress.Loopback, _port);
        _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, (ProtocolType)Module1.ft<int>(-466578826));

        // Port 0 lets the OS choose a free port, which PublishPort later reads back from
        // LocalEndPoint.
        _socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        // With a timeout, Receive throws instead of blocking forever, and the catch swallows it,
        // leaving received at 0 so the loop rechecks _running.
        _socket.ReceiveTimeout = Module1.ft<int>(-2047469617);
        Task.Run(() =>
        {
            // A single buffer is reused for every datagram, so HandleData sees its contents only
            // until the next Receive overwrites them.
            var buffer = new byte[Module1.ft<int>(2031584525)];
            while (_running)
            {
                var received = 0;
                try
                {
                    received = _socket.Receive(buffer);
                }
                catch
                {
                    // ignored
                }

                if (received <= 0)
                    continue;

                if (_operation != null)
                    _operation.HandleData(buffer, received);
            }
        });
    }


    private static void Send(byte[] buffer, int length)
    {
        // The lock makes SendTo calls from different threads on the shared socket run one at a
        // time; a failed send only drops that datagram.
        lock (_sendLock)
        {
            try
            {
                _socket.SendTo(buffer, length, SocketFlags.None, _remoteEndPoint);
            }
            catch
            {
                // ignored
                return;
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void PublishPort()
    {
        if (_socket.LocalEndPoint is IPEndPoint ipEndPoint)
        {
            try
            {
                // Only an existing mapping is opened; if there is none, the FileNotFoundException
                // is ignored and the port goes unpublished, while other errors propagate.
                using (var mmf = MemoryMappedFile.OpenExisting(Module1.fp<string>(323462136),
                           MemoryMappedFileRights.ReadWrite))
                using (var stream = mmf.CreateViewStream(0, 2))
                {
                    var val = ipEndPoint.Port;
                    // The port fills the first two bytes of the view in the machine's byte order.
                    stream.Write(BitConverter.GetBytes((ushort)val), 0, 2);
                    stream.Flush();
                }
            }
            catch (FileNotFoundException)
            {
                // Ignore
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void WatchParentProcess()
    {
        Process parentProcess = null;

        // look up the launching process
        try
        {
            // GetProcessById throws ArgumentException when no process has that ID; clearing
            // _running then also ends the receive loop, and Main returns.
            if (_parentProcessId != -1)
                parentProcess = Process.GetProcessById(_parentProcessId);
        }
        catch (ArgumentException)
        {
            // expired
            _running = false;
            return;
        }

        // Without a parent ID this loop ends only once _running is false; otherwise it ends when
        // the parent exits, and Main returning ends the process because Task.Run work runs on
        // background thread-pool threads.
        while (_running)
        {
            if (parentProcess != null &&
                parentProcess.HasExited)
                break;

            Thread.Sleep(Module1.fh<int>(-886774560));
        }
    }

    private static void ApplyNextArgument(string[] args, int index, Action<string> apply)
    {
        var valueIndex = index + 1;
        // An option given as the last argument has no value after it and is ignored.
        if (valueIndex >= args.Length)
            return;

        var value = args[valueIndex];
        try
        {
            apply(value);
        }
        catch
        {
            // ignored
        }
    }
}
