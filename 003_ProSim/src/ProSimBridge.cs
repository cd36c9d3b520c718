/*
 * Parses command-line options and, only for the B738 aircraft type, relays UDP datagrams between a
 * loopback socket and a ProSimDataReceiver. A background task forwards every datagram the socket
 * receives to the receiver. The receiver is handed two callbacks: Send, which writes its data to
 * the loopback callback port, and SendUpdatedPortInformation, which publishes the socket's own
 * port into a shared memory-mapped file. Connect then blocks while it watches the parent process.
 * All state is held in static fields, seeded by the static constructor and overwritten by the
 * argument parser.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using WelraNia.Relay.ProSim;

internal class ProSimBridge
{
    private static int ProSimProcessId;
    private static string _host;
    private static ushort CallBackPortNum;
    private static ProSimLink _dataReceiver;
    private static Socket _socket;
    private static IPEndPoint _localEndPoint;
    private static readonly object serverLock;
    private static ProSimAircraftType ProSimAircraftType;
    private static bool _isLinkedToParent;

    private static void Connect(string[] args)
    {
        ParseProgramArgs(args);

        // The aircraft type stays None unless a valid -proSimVersion= value was parsed, so without
        // that option nothing is set up.
        if (ProSimAircraftType != ProSimAircraftType.B738)
            return;

        _dataReceiver = new ProSimDataReceiver(_host, Send, SendUpdatedPortInformation);

        Setup();
        CheckProSimApplicationExists();

        // Reached only when the parent-process lookup fails, because every other path through
        // CheckProSimApplicationExists ends in Environment.Exit.
        _dataReceiver.Disconnect();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseProgramArgs(string[] args)
    {
        var process = default(string);

        for (var i = 0; i < args.Length; i++)
        {
            process = args[i];

            // Each flag's value is read from the following argument, not from after the equals
            // sign: {"-port_number=", "50000"} sets CallBackPortNum to 50000.
            if (process.StartsWith("-host="))
                ParseExtraProgramInstruction(args, i, value => _host = value);
            else if (process.StartsWith("-port_number="))
                ParseExtraProgramInstruction(args, i, value => CallBackPortNum = Convert.ToUInt16(value));
            else if (process.StartsWith("-proSimVersion="))
                ParseExtraProgramInstruction(args, i, value =>
                {
                    // An unknown name leaves the type unchanged rather than throwing.
                    var output = Enum.TryParse(value, out ProSimAircraftType aircraftType);

                    if (output)
                    {
                        ProSimAircraftType = aircraftType;
                    }
                });
            else if (process.StartsWith("-pid="))
                ParseExtraProgramInstruction(args, i, value => ProSimProcessId = Convert.ToInt32(value));
        }
    }

    private static void ParseExtraProgramInstruction(string[] args, int position, Action<string> action)
    {
        var nextPosition = position + 1;

        // A flag that is the last argument has no value and is ignored.
        if (nextPosition >= args.Length)
            return;

        var nextArg = args[nextPosition];

        try
        {
            // Conversion failures, such as "70000" overflowing UInt16, are swallowed and the
            // static-constructor default is kept.
            action(nextArg);
        }
        catch
        {
            //We don't care
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Setup()
    {
        // Destination for outgoing Send calls; it is not the port this socket listens on.
        _localEndPoint = new IPEndPoint(IPAddress.Loopback, CallBackPortNum);

        _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        // Port 0 lets the OS choose a free port, which SendUpdatedPortInformation later publishes.
        _socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));

        _socket.ReceiveBufferSize = 400000;

        Task.Run(() =>
        {
            // One buffer is reused for every datagram, and only the first receivedAmount bytes are
            // forwarded.
            var data = new byte[1024 * 100];
            var receivedAmount = 0;

            while (_isLinkedToParent)
            {
                // Reset so that a failed Receive does not resend the previous datagram's length.
                receivedAmount = 0;

                try
                {
                    receivedAmount = _socket.Receive(data);
                }
                catch
                {
                    //We don't care
                }

                if (receivedAmount > 0)
                    _dataReceiver?.Send(data, receivedAmount);
            }
        });
    }

    private static void Send(byte[] dataBuffer, int length)
    {
        // Serializes SendTo calls coming from different threads on the shared socket.
        lock (serverLock)
        {
            try
            {
                _socket.SendTo(dataBuffer, length, SocketFlags.None, _localEndPoint);
            }
            catch
            {
                //We don't care
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void SendUpdatedPortInformation()
    {
        if (_socket.LocalEndPoint is IPEndPoint endPoint)
        {
            try
            {
                // The mapping must already exist; if it does not, the port is simply not
                // published.
                using var mem = MemoryMappedFile.OpenExisting("porocess_address_port", MemoryMappedFileRights.ReadWrite);
                // A two-byte view holds exactly the ushort port number.
                using var view = mem.CreateViewAccessor(0, 2);
                ushort value = (ushort)endPoint.Port;

                view.Write(0, value);
            }
            catch (FileNotFoundException)
            {
                //We don't care
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void CheckProSimApplicationExists()
    {
        var process = default(Process);

        try
        {
            // The default of -1 matches no process, so GetProcessById throws ArgumentException; a
            // pid of 0 leaves process null and leads straight to exit.
            if (ProSimProcessId != 0)
            {
                process = Process.GetProcessById(ProSimProcessId);
            }
        }
        catch (ArgumentException)
        {
            // Clearing the flag also ends Setup's receive loop after its current Receive returns.
            _isLinkedToParent = false;
            return;
        }

        // Polls continuously until the watched process has exited, then falls through to terminate
        // this one.
        while (_isLinkedToParent)
        {
            if (process == null)
            {
                break;
            }

            if (process.HasExited)
            {
                break;
            }
        }

        Environment.Exit(0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static ProSimBridge()
    {
        // -1 marks that no parent pid was supplied.
        ProSimProcessId = -1;
        _host = "127.0.0.1";
        CallBackPortNum = 49258;
        serverLock = new object();
        ProSimAircraftType = ProSimAircraftType.None;
        _isLinkedToParent = true;
    }
}
