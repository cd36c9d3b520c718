/*
 * Relays UDP datagrams on the loopback interface to a ProSim client connection. Main parses
 * command-line switches into static fields, binds a socket to an OS-chosen loopback port and
 * starts a receive thread, then creates a client only for the B38M aircraft type. Datagrams
 * received on the socket are forwarded to that client. The client is given SendDatagram, which
 * sends its bytes under a lock to the configured port, and PublishLocalPort, which writes the
 * socket's local port into a shared memory-mapped block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using WelraNia.Relay.ProSim;

internal class ProSimRelay
{
    /// <summary>
    /// Set from the -DcsBiosUdpPort value and defaults to -1.
    /// </summary>
    private static int processId = -1;
    private static string host = "ProSim737";
    private static ushort port = 6505;
    private static ConnectionBase connection;
    private static Socket socket;
    private static IPEndPoint endPoint;
    private static readonly object sendLock = new object();
    private static ProSimAircraftType aircraftType = ProSimAircraftType.None;
    private static bool isRunning = true;

    private static void Main(string[] args)
    {
        ParseArguments(args);
        CreateSocket();
        // For any other type, including None when the switch is absent or unparsable, connection
        // stays null and the foreground receive thread keeps running and drops what it reads.
        if (aircraftType != ProSimAircraftType.B38M)
            return;
        connection = new ProSimV1_Client(host, SendDatagram, PublishLocalPort);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseArguments(string[] args)
    {
        string argument;
        // The value following a switch is checked again as an argument on the next pass; for
        // example, in "-ProSimServerPort 7000" the "7000" simply matches no switch.
        for (int index = 0; index < args.Length; ++index)
        {
            argument = args[index];
            if (argument == "-ProSimServerPort")
                ApplyArgumentValue(args, index, value => port = ushort.Parse(value));
            else if (argument == "-ProSimServerName")
                ApplyArgumentValue(args, index, value => host = value);
            else if (argument == "-ProSimAircraftType")
                ApplyArgumentValue(args, index, value =>
                {
                    ProSimAircraftType result;
                    // An unknown name keeps the previous aircraft type.
                    if (!Enum.TryParse(value, out result))
                        return;
                    aircraftType = result;
                });
            else if (argument == "-DcsBiosUdpPort")
                ApplyArgumentValue(args, index, value => processId = int.Parse(value));
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void CreateSocket()
    {
        // The port is read here, so ParseArguments must run first; the destination is always
        // loopback, whatever host holds.
        endPoint = new IPEndPoint(IPAddress.Loopback, port);
        socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP);
        // Port 0 lets the OS pick the local port that PublishLocalPort later reports.
        socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        // The timeout makes Receive throw every 100 ms, so the loop regains control and rechecks
        // isRunning.
        socket.ReceiveTimeout = 100;
        new Thread(new ThreadStart(ReceiveLoop)).Start();
    }

    private static void SendDatagram(byte[] buffer, int count)
    {
        // The lock stops sends from different threads from interleaving on the shared socket; send
        // failures are discarded.
        lock (sendLock)
        {
            try
            {
                socket.SendTo(buffer, count, SocketFlags.None, endPoint);
            }
            catch
            {
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ReceiveLoop()
    {
        // Only three bytes fit, so a longer datagram raises MessageSize and is forwarded cut down
        // to its first three bytes.
        byte[] buffer = new byte[3];
        while (isRunning)
        {
            int received = 0;
            try
            {
                received = socket.Receive(buffer);
            }
            catch (SocketException ex) when (ex.SocketErrorCode == SocketError.MessageSize)
            {
                // The buffer holds the first bytes of the longer datagram.
                received = buffer.Length;
            }
            catch
            {
            }

            // Zero means a timeout or another error, so nothing is forwarded.
            if (received > 0)
            {
                connection?.Send(buffer, received);
                _ = buffer[received - 1];
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void PublishLocalPort()
    {
        if (!(socket.LocalEndPoint is IPEndPoint localEndPoint))
            return;
        try
        {
            // A missing mapping ends the call quietly, while other failures reach the caller.
            using (MemoryMappedFile memoryMappedFile = MemoryMappedFile.OpenExisting("DCS-BIOS a938deb4-e1c5-45d7-be12-c2edacfa4b81",
                       MemoryMappedFileRights.ReadWrite))
            {
                // Stores the port as a two-byte value at the start of the shared block.
                using (MemoryMappedViewAccessor mappedViewAccessor = memoryMappedFile.CreateViewAccessor(0L, 2L))
                    mappedViewAccessor.Write(0L, (ushort) localEndPoint.Port);
            }
        }
        catch (FileNotFoundException)
        {
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void WaitForProcessExit()
    {
        Process process = null;
        try
        {
            // An id of 0 skips the lookup, so only isRunning ends the wait; an id with no running
            // process, such as the default -1, throws ArgumentException and clears isRunning,
            // which also stops the receive loop.
            if (processId != 0)
                process = Process.GetProcessById(processId);
        }
        catch (ArgumentException)
        {
            isRunning = false;
            return;
        }

        while (isRunning)
        {
            // Polls every 500 ms until the watched process exits or isRunning is cleared.
            if (process != null && process.HasExited)
                return;
            Thread.Sleep(500);
        }
    }

    private static void ApplyArgumentValue(string[] args, int index, Action<string> apply)
    {
        int valueIndex = index + 1;
        // A switch at the end of the list has no value and is ignored; parse errors thrown by
        // apply are swallowed, which keeps the default.
        if (valueIndex >= args.Length)
            return;
        string value = args[valueIndex];
        try
        {
            apply(value);
        }
        catch
        {
        }
    }
}
