/*
 * Runs a helper process that relays simulator data over loopback UDP. Main parses the arguments,
 * builds the data-ref client with SendDatagram and PublishLocalPort as callbacks, and opens the
 * socket with its receive loop. Only for B738 does it then initialize the client and watch the
 * parent process. Incoming datagrams go to the client's ProcessBuffer, and the shared isRunning
 * flag stops the receive loop.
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

class SimulatorBridge {

    static int parentProcessId = -1;
    static string channelName = "RelayChannel";
    static ushort port;
    static CallbackStreamBase channel;
    static Socket socket;
    static IPEndPoint remoteEndPoint;
    static readonly object sendLock = new object();
    static ProSimAircraftType aircraftType = ProSimAircraftType.None;
    static bool isRunning = true;

    static void Main(string[] args) {
        ParseArguments(args);
        channel = new ProSimDataRefClient(channelName, (Action<byte[], int>)SendDatagram, (Action)PublishLocalPort);
        OpenSocket();
        // For any other aircraft Main returns here; the receive loop runs on a pool thread, which
        // does not keep the process alive.
        if (aircraftType != ProSimAircraftType.B738) {
            return;
        }
        channel.Initialize();
        WatchParentProcess();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void ParseArguments(string[] args) {
        string argument;
        for (int index = 0; index < args.Length; index++) {
            argument = args[index];
            if (argument == "-channel") {
                ApplyNextArgument(args, index, (s) => channelName = s);
            } else if (argument == "-port") {
                // A port that fails to parse is swallowed, which leaves it at 0.
                ApplyNextArgument(args, index, (s) => port = ushort.Parse(s));
            } else if (argument == "-aircraft") {
                ApplyNextArgument(args, index, (s) => {
                    ProSimAircraftType type;
                    if (Enum.TryParse(s, out type)) aircraftType = type;
                });
            } else if (argument == "-pid") {
                ApplyNextArgument(args, index, (s) => parentProcessId = int.Parse(s));
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void OpenSocket() {
        remoteEndPoint = new IPEndPoint(IPAddress.Loopback, port);
        socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        // Port 0 lets the system pick a free local port, which PublishLocalPort later writes out.
        socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        // The one-second timeout lets the loop recheck isRunning; the timeout exception is
        // swallowed, which leaves bytes at 0.
        socket.ReceiveTimeout = 1000;
        Task.Run(() => {
            byte[] buffer = new byte[1024];
            while (isRunning) {
                int bytes = 0;
                try {
                    bytes = socket.Receive(buffer);
                } catch {
                }
                if (bytes > 0) {
                    // The final byte is reduced to 0 or 1: 0x80 or above becomes 0x01, while 0x7F
                    // becomes 0x00.
                    buffer[bytes - 1] = (byte)((buffer[bytes - 1] >= 0x80) ? 0x01 : 0x00);
                    channel?.ProcessBuffer(buffer, bytes);
                }
            }
        });
    }

    static void SendDatagram(byte[] data, int length) {
        object lockObject = sendLock;
        bool lockTaken = false;
        try {
            // The lock keeps sends from different threads from interleaving, and any send error is
            // dropped.
            Monitor.Enter(lockObject, ref lockTaken);
            try {
                socket.SendTo(data, length, SocketFlags.None, remoteEndPoint);
            } catch {}
        } finally {
            if (lockTaken) Monitor.Exit(lockObject);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void PublishLocalPort() {
        if (socket.LocalEndPoint is IPEndPoint localEndPoint) {
            try {
                // Writes the bound port as two bytes at offset 0 of an existing named mapping; if
                // the mapping does not exist, nothing is written.
                var file = MemoryMappedFile.OpenExisting("PSXGAUGELMI", MemoryMappedFileRights.ReadWrite);
                var accessor = file.CreateViewAccessor(0L, 2L);
                ushort localPort = (ushort)localEndPoint.Port;
                accessor.Write(0L, localPort);
                accessor.Dispose();
                file.Dispose();
            } catch (FileNotFoundException) { }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void WatchParentProcess() {
        Process process = null;
        try {
            // With the default of -1, GetProcessById throws, which clears isRunning and ends the
            // receive loop; with 0, process stays null and the loop below exits the process at
            // once.
            if (parentProcessId != 0) process = Process.GetProcessById(parentProcessId);
        } catch (ArgumentException) {
            isRunning = false;
            return;
        }
        while (isRunning) {
            if (process == null || process.HasExited) {
                Environment.Exit(0);
            }
            Thread.Sleep(100);
        }
    }
    
    static void ApplyNextArgument(string[] args, int index, Action<string> handler) {
        int nextIndex = index + 1;
        // A flag given last with no value is ignored, and any handler exception is swallowed so
        // that parsing goes on.
        if (nextIndex < args.Length) {
            string value = args[nextIndex];
            try {
                handler(value);
            } catch {}
        }
    }
}
