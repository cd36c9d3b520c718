/*
 * Reads its settings from command-line options, and for the A322 aircraft type opens a loopback
 * UDP socket whose background loop passes each received datagram to a ProSimDataRefClient channel.
 * That channel is given two callbacks: one sends bytes to the relay port, and one writes the
 * socket's own port into the "A322Relay" shared memory map. The receive loop and the host check
 * share the static processExists flag. Main then waits on the host process id and ends the program
 * once that process has exited.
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

internal class SimulatorBridge
{
    /// <summary>
    /// With the default -1 and no PID option, GetProcessById throws, so MonitorProcess returns at
    /// once and Main ends; a PID of 0 instead exits on the first check.
    /// </summary>
    private static int                 cSPid           = -1;
    private static string              relayMemoryName = "RelayMemory";
    /// <summary>
    /// Destination port for sent datagrams; the default 0 is used as given.
    /// </summary>
    private static ushort              srcPort         = 0;
    private static NamedOperationBase  channel;
    private static Socket              socketClient;
    private static IPEndPoint          localEp;
    private static readonly object     ClientLock      = new object();
    private static ProSimAircraftType  aircraftT       = ProSimAircraftType.None;
    private static bool                processExists   = true;

    private static void Main(string[] args)
    {
        ParseCommandLine(args);
        // Any other type, including None when the option is missing or unparsable, sets up no
        // socket and only watches the host.
        if (aircraftT == ProSimAircraftType.A322)
        {
            // Opens the socket first: the channel may call back as soon as Execute connects.
            MsgReceiversOpen();
            channel = new ProSimDataRefClient(relayMemoryName, SendCommand, FillMemoryMap);
            channel.Execute();
        }

        MonitorProcess();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ParseCommandLine(string[] args)
    {
        int    index = 0;
        const  string   welraNiaPid = "--WelraNiaPID";
        const  string   relayPipeName       = "--RelayPipeName";
        const  string   relayPort           = "--RelayPort";
        const  string   aircraftType        = "--AircraftType";
        // The value after an option is not skipped and is checked as an option name on the next
        // pass. Unknown arguments fall through the switch unchanged.
        while (index < args.Length)
        {
            var arg = args[index];
            switch (arg)
            {
                case relayPipeName:
                {
                    // A repeated option is applied again, so its last value wins.
                    HandleParameter(args, index, i => relayMemoryName = i);

                    break;
                }
                case relayPort:
                {
                    HandleParameter(args, index, i => srcPort = Convert.ToUInt16(i));

                    break;
                }
                case aircraftType:
                {
                    HandleParameter(args, index, i =>
                    {
                        // A value that does not parse leaves the previous aircraft type in place.
                        if (Enum.TryParse(i, out ProSimAircraftType ap))
                        {
                            aircraftT = ap;
                        }
                    });

                    break;
                }
                case welraNiaPid:
                {
                    // A non-numeric value makes Convert throw; HandleParameter swallows it,
                    // leaving cSPid unchanged.
                    HandleParameter(args, index, i => cSPid = Convert.ToInt32(i));

                    break;
                }
            }

            index++;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void MonitorProcess()
    {
        Process welraNiaProcess = null;
        try
        {
            if (cSPid != 0)
            {
                welraNiaProcess = Process.GetProcessById(cSPid);
            }
        }
        catch (ArgumentException)
        {
            // Clearing the flag also ends ReceiveLoop's while loop.
            processExists = false;
            return;
        }

        // Checks every 100 ms until the host exits.
        while (processExists)
        {
            if (welraNiaProcess == null || welraNiaProcess.HasExited)
            {
                // Environment.Exit ends the whole process, including the background receive task.
                Environment.Exit(0);
            }

            Thread.Sleep(100);
        }
    }

    private static void HandleParameter(string[] args, int index, Action<string> handler)
    {
        int i = index + 1;
        // An option given as the last argument has no value and is ignored.
        if (i >= args.Length)
        {
            return;
        }

        var s = args[i];
        try
        {
            handler(s);
        }
        catch
        {
            // ignored
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void MsgReceiversOpen()
    {
        // localEp is only the destination for sends; the socket binds to port 0, so the OS picks
        // its own loopback port.
        localEp      = new IPEndPoint(IPAddress.Loopback, srcPort);
        socketClient = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        socketClient.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        // The 100 ms timeout makes Receive throw periodically, letting ReceiveLoop recheck
        // processExists.
        socketClient.ReceiveTimeout = 100;
        Task.Run(ReceiveLoop);
    }

    private static void SendCommand(byte[] buf, int length)
    {
        // Sends are serialized under ClientLock, and send failures are dropped silently.
        lock (ClientLock)
        {
            try
            {
                socketClient.SendTo(buf, 0, length, SocketFlags.None, localEp);
            }
            catch
            {
                // ignored
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void FillMemoryMap()
    {
        // The OS-chosen port is written as a native-order ushort at offset 0 of the two-byte view,
        // publishing where this socket listens.
        if (socketClient.LocalEndPoint is IPEndPoint ipe)
        {
            try
            {
                var mappedFile = MemoryMappedFile.OpenExisting("A322Relay", MemoryMappedFileRights.ReadWrite);
                var view       = mappedFile.CreateViewAccessor(0, 2);
                var ipOffset   = (ushort) ipe.Port;
                view.Write(0, ipOffset);
                view.Dispose();
                mappedFile.Dispose();
            }
            catch (FileNotFoundException)
            {
                // ignored
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ReceiveLoop()
    {
        var buffer = new byte[4096];
        while (processExists)
        {
            int received = 0;
            try
            {
                received = socketClient.Receive(buffer);
            }
            catch
            {
                // ignored
            }

            // Timeouts and errors leave received at 0, so the loop just tries again.
            if (received <= 0)
            {
                continue;
            }

            // channel can still be null because this loop starts before Main assigns it.
            if (channel != null)
            {
                channel.Process(buffer, received);
            }
        }
    }
}
