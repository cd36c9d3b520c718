/// <summary>
/// Runs as a console process that relays UDP datagrams between loopback and a channel built from a
/// config path. Main parses command-line switches into static fields, then opens and binds the
/// socket, and creates the channel only when the aircraft type is B38M. The channel gets
/// SendToRelay for outgoing data and PublishRelayPort as its second callback. ReceiveAndForward,
/// handed on at the end of OpenSocket, loops while isRunning and passes each datagram to the
/// channel once it exists. The static constructor sets defaults first, so a switch that is not
/// given keeps its default.
/// </summary>
internal class SimulatorRelay
{
    private static int processId;

    private static string configPath;

    /// <summary>
    /// The remote loopback port. It is read only in OpenSocket, so it must be parsed before that
    /// call.
    /// </summary>
    private static ushort relayPort;

    private static DatagramChannelBase channel;

    private static System.Net.Sockets.Socket socket;

    private static System.Net.IPEndPoint relayEndPoint;

    /// <summary>
    /// Makes SendToRelay calls take turns on the shared socket when callers are on different
    /// threads.
    /// </summary>
    private static readonly object sendLock;

    private static WelraNia.Relay.ProSim.ProSimAircraftType aircraftType;

    /// <summary>
    /// Both loops run on this flag, and WatchSimulatorProcess clears it when the process lookup
    /// fails.
    /// </summary>
    private static bool isRunning;

    private static void Main(string[] args)
    {
        ParseArguments(args);
        OpenSocket();
        // Any other aircraft type returns with the socket open but no channel, so the null check
        // in ReceiveAndForward drops incoming datagrams.
        if (aircraftType != WelraNia.Relay.ProSim.ProSimAircraftType.B38M)
        {
            return;
        }
        channel = (DatagramChannelBase)ChannelFactory.kr.Invoke(configPath, new System.Action<byte[], int>(SendToRelay), new System.Action(PublishRelayPort));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void ParseArguments(string[] args)
    {
        // Each recognised switch takes the next argument as its value, but the loop still visits
        // that value. Unknown arguments are ignored, and a repeated switch overwrites the earlier
        // value.
        for (int i = 0; i < args.Length; i++)
        {
            string arg = args[i];
            if (StringMatcher.ks.Invoke(arg, Module1.ek<string>(-1450113151)))
            {
                BindArgument(args, i, value => configPath = value);
            }
            else if (StringMatcher.ks.Invoke(arg, Module1.ei<string>(1935815820)))
            {
                BindArgument(args, i, value => relayPort = PortParser.my.Invoke(value));
            }
            else if (StringMatcher.ks.Invoke(arg, Module1.es<string>(602406777)))
            {
                // An unparsable name leaves aircraftType at None, so Main returns before creating
                // a channel.
                BindArgument(args, i, value =>
                {
                    WelraNia.Relay.ProSim.ProSimAircraftType result;
                    if (System.Enum.TryParse<WelraNia.Relay.ProSim.ProSimAircraftType>(value, out result))
                    {
                        aircraftType = result;
                    }
                });
            }
            else if (StringMatcher.ks.Invoke(arg, Module1.ei<string>(1935815812)))
            {
                BindArgument(args, i, value => processId = IntParser.mz.Invoke(value));
            }
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void OpenSocket()
    {
        // The remote endpoint is fixed, while the local bind to port 0 lets the OS choose a free
        // port, which PublishRelayPort reports.
        relayEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, relayPort);
        socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, (System.Net.Sockets.ProtocolType)Module1.es<int>(-1545076896));
        socket.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0));
        SocketOptionSetter.li.Invoke(socket, Module1.ee<int>(678486610));
        CallbackScheduler.lm(new System.Action(ReceiveAndForward));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void ReceiveAndForward()
    {
        // One buffer is reused for every datagram, and only the received count goes to Send.
        byte[] buffer = new byte[Module1.eo<int>(-1448147691)];
        while (isRunning)
        {
            int received = 0;
            try
            {
                // A receive error leaves received at 0, so the loop retries, and empty datagrams
                // are skipped the same way.
                received = socket.Receive(buffer);
            }
            catch
            {
            }
            if (received <= 0)
            {
                continue;
            }
            if (channel != null)
            {
                channel.Send(buffer, received);
            }
        }
    }

    private static void SendToRelay(byte[] data, int length)
    {
        lock (sendLock)
        {
            try
            {
                // Send errors are swallowed, so with no listener on relayPort the datagram is lost
                // instead of failing the caller.
                socket.SendTo(data, length, System.Net.Sockets.SocketFlags.None, relayEndPoint);
            }
            catch
            {
            }
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void PublishRelayPort()
    {
        System.Net.IPEndPoint endPoint = socket.LocalEndPoint as System.Net.IPEndPoint;
        if (endPoint == null)
        {
            return;
        }
        try
        {
            // Stores the bound local port in the first two bytes of an existing named memory map.
            // If the map is absent, nothing is published.
            System.IO.MemoryMappedFiles.MemoryMappedFile mappedFile = System.IO.MemoryMappedFiles.MemoryMappedFile.OpenExisting(Module1.ee<string>(1868936967), System.IO.MemoryMappedFiles.MemoryMappedFileRights.ReadWrite);
            System.IO.MemoryMappedFiles.MemoryMappedViewAccessor accessor = mappedFile.CreateViewAccessor(0L, 2L);
            ushort value = (ushort)endPoint.Port;
            accessor.Write(0L, value);
            accessor.Dispose();
            mappedFile.Dispose();
        }
        catch (System.IO.FileNotFoundException)
        {
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WatchSimulatorProcess()
    {
        // When processId is 0, process stays null, so the loop never returns early and keeps
        // calling Logger until isRunning is cleared.
        System.Diagnostics.Process process = null;
        try
        {
            if (processId != 0)
            {
                process = System.Diagnostics.Process.GetProcessById(processId);
            }
        }
        catch (System.ArgumentException)
        {
            // Clearing the flag also stops ReceiveAndForward at its next loop check.
            isRunning = false;
            return;
        }
        while (isRunning)
        {
            if (process != null && ProcessAliveCheck.mk.Invoke(process))
            {
                return;
            }
            Logger.mp.Invoke(Module1.ee<int>(261259318));
        }
    }

    /// <summary>
    /// Calls setter on the argument after index. For example, with three arguments and a switch at
    /// index 2, valueIndex is 3, so nothing is set. A setter exception is swallowed and the field
    /// keeps its earlier value.
    /// </summary>
    private static void BindArgument(string[] args, int index, System.Action<string> setter)
    {
        int valueIndex = index + 1;
        if (valueIndex >= args.Length)
        {
            return;
        }
        string value = args[valueIndex];
        try
        {
            setter(value);
        }
        catch
        {
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SimulatorRelay()
    {
        processId = -1;
        configPath = Module1.ek<string>(-1450113182);
        aircraftType = WelraNia.Relay.ProSim.ProSimAircraftType.None;
        relayPort = (ushort)Module1.ei<int>(-1285409682);
        sendLock = new object();
        isRunning = true;
    }
}
