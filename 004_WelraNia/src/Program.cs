/*
 * Starts a helper client executable from the application folder, passes it two loopback UDP ports
 * on its command line, and keeps a UdpBridgeClient that talks to it over those ports.
 * StartSessionAsync and ApplySettingsAsync record the requested mode and both go through
 * LaunchClientAsync, which first shuts down any client still running. A watch loop started by the
 * static constructor reacts when a launched client exits: it either shows an error and ends the
 * process, or stops the bridge and calls ShutdownHandler. Once AppEvents.ClientStarted fires, a
 * second loop relaunches a dead client in offline mode, using the last recorded mode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;

internal static class Launcher
{
    private static UdpBridgeClient client;
    private static Process clientProcess;

    /// <summary>
    /// True from ShutdownAsync until the next launch, so the watch loop ignores exits that were
    /// asked for.
    /// </summary>
    private static bool isClientStopped;
    private static int sendPort;
    private static int receivePort;
    /// <summary>
    /// Set while the restart loop runs, so the watch loop leaves exited clients to that loop.
    /// </summary>
    private static bool isMonitoring;
    /// <summary>
    /// Records the last launch path so the restart loop can repeat it.
    /// </summary>
    private static ConnectionState connectionState;
    internal static bool IsOfflineMode { get; set; }
    internal static bool IsExiting { get; set; }
    internal static Func<Task> ShutdownHandler { get; set; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    static Launcher()
    {
client = null;
clientProcess = null;
IsOfflineMode = false;
IsExiting = false;
// Startup values. AcquirePortsAsync replaces them on each launch unless listing the active UDP
// listeners throws, in which case they are kept.
sendPort = 4000;
receivePort = 8000;
isMonitoring = false;
isClientStopped = true;
connectionState = ConnectionState.Setup;

AppDomain.CurrentDomain.ProcessExit += (sender, e) => IsExiting = true;
Task.Run(async () =>
{
    while (!IsExiting)
    {
        await Task.Delay(LauncherConfig.WatchInterval);

        if (isClientStopped || isMonitoring || !HasClientExited())
            continue;

        // Only this exit code is treated as a client failure. The error path ends the process, so
        // the loop never resumes.
        if (clientProcess != null && clientProcess.ExitCode == LauncherConfig.ClientErrorExitCode)
        {
            await ShowErrorAndExitAsync();
            return;
        }

        // With no handler set, the loop keeps polling and the exited client is left as it is.
        if (ShutdownHandler == null)
            continue;

        if (client != null)
        {
            await client.StopAsync();
            client = null;
        }

        await ShutdownHandler();
        return;
    }
});
AppEvents.ClientStarted += () => Task.Run(async () =>
{
    isMonitoring = true;
    while (!IsExiting)
    {
        await Task.Delay(LauncherConfig.MonitorInterval);

        if (!HasClientExited())
            continue;

        // Restarts pass true, which adds ElevatedArgument to the new client's arguments.
        IsOfflineMode = true;
        ConnectionState state = connectionState;
        if (state == ConnectionState.Session)
            await StartSessionAsync(true);
        else if (state == ConnectionState.Setup)
            await ApplySettingsAsync(true);
    }
    isMonitoring = false;
});
    }

    private static bool HasClientExited()
    {
        if (clientProcess != null)
            return clientProcess.HasExited;
        return false;
    }

    internal static async Task StartSessionAsync(bool restart = false)
    {
        connectionState = ConnectionState.Session;
        await LaunchClientAsync(LauncherConfig.SessionClientName, restart);
    }

    internal static async Task ApplySettingsAsync(bool reloadSettings = false)
    {
        connectionState = ConnectionState.Setup;
        await LaunchClientAsync(LauncherConfig.SetupClientName, reloadSettings);
    }

    private static async Task LaunchClientAsync(string executablePath, bool runElevated)
    {
        // Clears any live process or leftover bridge first, because only one of each is held in
        // the static fields.
        if ((clientProcess != null && !clientProcess.HasExited) || client != null)
            await ShutdownAsync();

        await AcquirePortsAsync();

        var process = new Process();
        var startInfo = new ProcessStartInfo();
        startInfo.FileName = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory,
            LauncherConfig.ClientFilePrefix + executablePath + LauncherConfig.ClientFileSuffix);
        startInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
        startInfo.UseShellExecute = false;
        startInfo.CreateNoWindow = true;
        // The placeholders take, in order, the send port, the receive port and either the elevated
        // argument or an empty string.
        startInfo.Arguments = string.Format(
            LauncherConfig.ClientArguments,
            sendPort,
            receivePort,
            runElevated ? LauncherConfig.ElevatedArgument : "");
        process.StartInfo = startInfo;
        clientProcess = process;
        clientProcess.Start();

        // The bridge gets the same port pair as the client's arguments.
        client = new UdpBridgeClient(sendPort, receivePort);
        isClientStopped = false;
    }

    internal static async Task ShutdownAsync()
    {
        // Sends the shutdown message only to a client that was launched and not yet stopped. After
        // that, it waits up to ExitTimeout and then kills the process.
        if (!isClientStopped && client != null)
            await client.SendShutdownAsync(IsOfflineMode);
        isClientStopped = true;

        if (clientProcess != null)
        {
            if (!await Task.Run(() => clientProcess.WaitForExit(LauncherConfig.ExitTimeout)))
                clientProcess.Kill();
        }
        clientProcess = null;

        if (client != null)
        {
            await client.StopAsync();
            client = null;
        }
    }

    /// <summary>
    /// Does nothing when no bridge exists, so callers get no error if the client is down.
    /// </summary>
    internal static async Task RunWithSessionAsync(Func<UdpBridgeClient, Task> body)
    {
        if (client != null)
            await body(client);
    }

    private static async Task AcquirePortsAsync()
    {
        // Ports of the active UDP listeners are excluded before any probing starts.
        var usedPorts = new HashSet<int>();
        try
        {
            foreach (IPEndPoint endPoint in IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners())
                usedPorts.Add(endPoint.Port);
        }
        catch
        {
            return;
        }

        var random = new Random();
        sendPort = FindFreePort(random, usedPorts);
        if (sendPort == -1)
        {
            await ShowErrorAndExitAsync();
            return;
        }
        // Adding the send port keeps the receive port from being the same port.
        usedPorts.Add(sendPort);

        receivePort = FindFreePort(random, usedPorts);
        if (receivePort == -1)
        {
            await ShowErrorAndExitAsync();
            return;
        }
        usedPorts.Add(receivePort);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int FindFreePort(Random random, HashSet<int> usedPorts)
    {
        int port = 0;
        // Makes up to PortAttempts random picks in [MinPort, MaxPort), since the upper bound of
        // Random.Next is exclusive. Each pick not in usedPorts is bound on loopback with
        // ReuseAddress off. The first bind that succeeds decides the port.
        int attempts = LauncherConfig.PortAttempts;
        while (attempts-- > 0)
        {
            port = random.Next(LauncherConfig.MinPort, LauncherConfig.MaxPort);
            if (usedPorts.Contains(port))
                continue;

            Socket socket = null;
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                socket.Bind(new IPEndPoint(IPAddress.Loopback, port));
                return port;
            }
            catch (Exception)
            {
                continue;
            }
            finally
            {
                // The probe socket is closed even after a successful bind, so the port is free
                // again when it is returned.
                if (socket != null)
                {
                    try
                    {
                        socket.Close();
                    }
                    catch
                    {
                    }
                }
            }
        }
        // Every attempt was taken or failed to bind. The callers treat -1 as fatal.
        return -1;
    }

    private static async Task ShowErrorAndExitAsync()
    {
        await Dialogs.ShowAsync(
            Strings.DL_CLIENT_ERROR,
            Strings.DL_CLIENT_ERROR_TITLE,
            MessageBoxButton.OK);
        // Runs only after the dialog is dismissed.
        Environment.Exit(LauncherConfig.ErrorExitCode);
    }
}
