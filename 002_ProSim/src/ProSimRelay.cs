/*
 * Relays UDP datagrams between a local peer and a simulator channel chosen by command-line
 * arguments, running until the parent process ends. Main parses arguments, binds a loopback socket
 * on an ephemeral port and starts a receive loop that forwards each datagram to the channel. Only
 * for the B38M aircraft type is a ProSimConnector created; it gets SendSocketUDP for outbound data
 * and PublishLocalPort to announce the socket's port. Check then blocks the main thread on the
 * parent process, and its Running flag also ends the receive loop.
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

internal class ProSimRelay
{
    const string MappedFileNameArgument = "-MappedFile";
    const string RelayPortArgument = "-RelayPort";
    const string AircraftTypeArgument = "-AircraftType";
    const string AppPIDArgument = "-AppPID";

    const string PortMappedFileName = "RelayPortMap";

    /// <summary>
    /// Stays -1 unless -AppPID parses, and Check treats only 0 as "no parent to watch".
    /// </summary>
    static int AppPID = -1;
    static string MappedFileName = "127.0.0.1";
    static ushort RelayPort = 52123;

    /// <summary>
    /// Stays null for any aircraft type other than B38M, so the receive loop then drops what it
    /// reads.
    /// </summary>
    static DatagramChannelBase Receiver;

    static Socket SocketUDP;
    static IPEndPoint SocketUDP_Address;

    static readonly object SocketUDP_lockObj = new object();

    static ProSimAircraftType AircraftType = ProSimAircraftType.None;

    static bool Running = true;

    private static void Main(string[] args)
    {
        PrepareParameters(args);
        PrepareSocket();

        if (AircraftType == ProSimAircraftType.B38M)
        {
            Receiver = new ProSimConnector(MappedFileName, SendSocketUDP, PublishLocalPort);
            // The channel connects on a pool thread, so the parent-process watch below runs while
            // it retries.
            Task.Run(() => Receiver.Dispatch());
        }

        // The relay ends when the parent process ends; the other threads are background threads.
        Check();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void PrepareParameters(string[] args)
    {
        for (int index = 0; index < args.Length; index++)
        {
            var arg = args[index];

            if (arg == AppPIDArgument)
            {
                // A value that fails to convert throws inside ProcessArgument and is swallowed,
                // leaving the default.
                ProcessArgument(args, index, argValue => { AppPID = Convert.ToInt32(argValue); });
            }
            else if (arg == RelayPortArgument)
            {
                ProcessArgument(args, index, argValue => { RelayPort = Convert.ToUInt16(argValue); });
            }
            else if (arg == AircraftTypeArgument)
            {
                ProcessArgument(args, index, argValue =>
                {
                    // An unparseable name keeps AircraftType at None, so Main starts no channel.
                    if (Enum.TryParse(argValue, out ProSimAircraftType aircraftType))
                        AircraftType = aircraftType;
                });
            }
            else if (arg == MappedFileNameArgument)
            {
                ProcessArgument(args, index, argValue => { MappedFileName = argValue; });
            }
        }
    }

    /// <summary>
    /// The value is the next argument; index is not advanced, so the value is also compared against
    /// the flag names on the following iteration.
    /// </summary>
    private static void ProcessArgument(string[] args, int index, Action<string> parse)
    {
        int valueIndex = index + 1;
        if (valueIndex < args.Length)
        {
            var valueStr = args[valueIndex];
            try
            {
                parse(valueStr);
            }
            catch
            {
                // ignored
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void PrepareSocket()
    {
        SocketUDP_Address = new IPEndPoint(IPAddress.Loopback, RelayPort);

        SocketUDP = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        // Port 0 lets the OS pick a free port, which PublishLocalPort later makes known.
        SocketUDP.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        // The one-second timeout makes Receive throw periodically, so the loop can recheck Running
        // even when no traffic arrives.
        SocketUDP.ReceiveTimeout = 1000;

        Task.Run(() => ReceiveSocketUDP());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ReceiveSocketUDP()
    {
        // Each receive fills this shared buffer from the start, and only the first receivedBytes
        // bytes are passed on.
        byte[] b = new byte[400];

        while (Running)
        {
            int receivedBytes = 0;

            try
            {
                // Timeouts and other socket errors leave receivedBytes at 0, so nothing is
                // forwarded for that pass.
                receivedBytes = SocketUDP.Receive(b);
            }
            catch
            {
                // ignored
            }

            if (receivedBytes > 0)
            {
                Receiver?.Send(b, receivedBytes);
            }
        }
    }

    private static void SendSocketUDP(byte[] b, int t)
    {
        // The channel may call this from its own threads, so sends are serialized on one lock.
        lock (SocketUDP_lockObj)
        {
            try
            {
                // Every outbound datagram goes to loopback at RelayPort, the -RelayPort value or
                // 52123.
                SocketUDP.SendTo(b, t, SocketFlags.None, SocketUDP_Address);
            }
            catch
            {
                // Ignored
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void PublishLocalPort()
    {
        IPEndPoint localEndPoint = SocketUDP.LocalEndPoint as IPEndPoint;

        if (localEndPoint != null)
        {
            try
            {
                // The two-byte view at offset 0 of the existing mapping receives the bound port,
                // for example 50731 written as a ushort; a missing mapping is ignored, other
                // errors reach the caller.
                MemoryMappedFile mappedFile = MemoryMappedFile.OpenExisting(PortMappedFileName, MemoryMappedFileRights.ReadWrite);
                MemoryMappedViewAccessor accessor = mappedFile.CreateViewAccessor(0L, 2L);
                ushort port = (ushort)localEndPoint.Port;
                accessor.Write(0L, port);
                accessor.Dispose();
                mappedFile.Dispose();
            }
            catch (FileNotFoundException)
            {
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Check()
    {
        Process process = null;

        try
        {
            // With AppPID 0 no process is looked up and the loop below runs while Running stays
            // true.
            if (AppPID != 0)
            {
                process = Process.GetProcessById(AppPID);
            }
        }
        catch (ArgumentException)
        {
            // A PID with no running process clears Running, which also stops the receive loop, and
            // Main then returns.
            Running = false;
            return;
        }

        while (Running)
        {
            if (process != null && process.HasExited)
            {
                // Returning lets Main finish, ending the relay once the parent has exited.
                return;
            }

            // Polls every 100 ms rather than waiting on the process.
            Thread.Sleep(100);
        }
    }
}
