/// <summary>
/// Runs a relay process that reads command-line options, binds a loopback datagram socket and, for
/// the B738 aircraft type only, creates a ProSimB738Channel wired to Send and PublishPort before
/// blocking until the host process exits. A background task receives datagrams and feeds them to
/// the channel's Process, while Send forwards the channel's output to the target port under a lock.
/// All state is static, and ParseArguments must run before OpenSocket because the target endpoint
/// uses the parsed port.
/// </summary>
internal class SimulatorBridge {
    private static int _processId;
    private static string _address;
    private static ushort _port;
    private static DataChannel _channel;
    private static System.Net.Sockets.Socket _socket;
    private static System.Net.IPEndPoint _targetEndPoint;
    private static readonly object _sendLock;
    private static WelraNia.Relay.ProSim.ProSimAircraftType _aircraftType;
    private static bool _running;
    private static void Main(string[] args) {
        ParseArguments(args);
        OpenSocket();
        // Any other type, including the default None when the option is missing or unparsable,
        // returns here, so the process ends without a channel.
        if (_aircraftType != WelraNia.Relay.ProSim.ProSimAircraftType.B738) {
            return;
        }
        // Send becomes the channel's data handler and PublishPort its connected callback, so the
        // local port is written out only when the channel invokes that callback.
        _channel = new ProSimB738Channel(_address, Send, PublishPort);
        _channel.Open();
        // Blocks Main; once it returns the process ends, since the receive loop runs on a
        // background pool thread.
        WaitForHost();
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void ParseArguments(string[] args) {
        for (int i = 0; i < args.Length; i++) {
            string arg = args[i];
            // Each recognised option takes the following argument as its value; the index still
            // advances by one, so that value is also checked as an option on the next pass.
            if (arg == Module1.fn<string>(1692116301)) {
                ApplyNextArgument(args, i, value => _address = value);
            } else if (arg == Module1.fd<string>(385291746)) {
                ApplyNextArgument(args, i, value => _port = ushort.Parse(value));
            } else if (arg == Module1.ez<string>(-1011395648)) {
                ApplyNextArgument(args, i, value => {
                    WelraNia.Relay.ProSim.ProSimAircraftType type;
                    // An unrecognised type name leaves _aircraftType unchanged.
                    if (System.Enum.TryParse<WelraNia.Relay.ProSim.ProSimAircraftType>(value, out type)) {
                        _aircraftType = type;
                    }
                });
            } else if (arg == Module1.fb<string>(-812836230)) {
                ApplyNextArgument(args, i, value => _processId = int.Parse(value));
            }
        }
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void OpenSocket() {
        _targetEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, _port);
        _socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, (System.Net.Sockets.ProtocolType)Module1.ez<int>(195279380));
        // Port 0 lets the system choose a free loopback port, which PublishPort later writes out.
        _socket.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0));
        // The timeout makes Receive throw periodically, letting the loop re-check _running.
        _socket.ReceiveTimeout = Module1.fh<int>(975567903);
        System.Threading.Tasks.Task.Run(() => {
            byte[] buffer = new byte[Module1.ff<int>(-685598891)];
            while (_running) {
                int count = 0;
                try {
                    count = _socket.Receive(buffer);
                } catch {
                }
                // A timeout or error leaves count at 0, so the loop simply polls again.
                if (count <= 0) {
                    continue;
                }
                // Datagrams that arrive before Main creates the channel are dropped.
                if (_channel != null) {
                    _channel.Process(buffer, count);
                }
            }
        });
    }
    private static void Send(byte[] buffer, int count) {
        // The lock serialises sends from any thread the channel calls from; send errors are
        // discarded.
        lock (_sendLock) {
            try {
                _socket.SendTo(buffer, count, System.Net.Sockets.SocketFlags.None, _targetEndPoint);
            } catch {
            }
        }
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void PublishPort() {
        var localEndPoint = _socket.LocalEndPoint as System.Net.IPEndPoint;
        if (localEndPoint != null) {
            // If the named mapping doesn't exist, FileNotFoundException is swallowed and the port
            // is not published.
            try {
                var mappedFile = System.IO.MemoryMappedFiles.MemoryMappedFile.OpenExisting(Module1.ez<string>(1955916038), System.IO.MemoryMappedFiles.MemoryMappedFileRights.ReadWrite);
                // Maps two bytes at the start, exactly the size of the ushort port written at
                // offset 0.
                var accessor = mappedFile.CreateViewAccessor(0L, 2L);
                var port = (ushort)localEndPoint.Port;
                accessor.Write(0L, port);
                accessor.Dispose();
                mappedFile.Dispose();
            } catch (System.IO.FileNotFoundException) {
            }
        }
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WaitForHost() {
        System.Diagnostics.Process process = null;
        try {
            // The default -1 is non-zero, so a lookup is attempted; an invalid or exited id throws
            // ArgumentException, which clears _running and returns.
            if (_processId != 0) {
                process = System.Diagnostics.Process.GetProcessById(_processId);
            }
        } catch (System.ArgumentException) {
            // Clearing _running also ends the background receive loop.
            _running = false;
            return;
        }
        while (_running) {
            // With no process (id 0) the loop polls until _running is cleared.
            if (process != null && process.HasExited) {
                return;
            }
            System.Threading.Thread.Sleep(Module1.fh<int>(975567907));
        }
    }
    private static void ApplyNextArgument(string[] args, int index, System.Action<string> handler) {
        var next = index + 1;
        // A trailing option with no value is ignored, and handler exceptions are swallowed, so a
        // bad value keeps the field's default.
        if (next < args.Length) {
            var value = args[next];
            try {
                handler(value);
            } catch {
            }
        }
    }
    static SimulatorBridge() {
        // These defaults hold until ParseArguments overrides them.
        _processId = -1;
        _address = Module1.fd<string>(385291767);
        _port = (ushort)Module1.fh<int>(975567918);
        _sendLock = new object();
        _aircraftType = WelraNia.Relay.ProSim.ProSimAircraftType.None;
        _running = true;
    }
    public SimulatorBridge() {
    }
}
