using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows;

internal static class ServerLauncher
{
    private static UdpDeviceLink _link;
    private static Process _serverProcess;
    private static bool _serverStopped;
    private static int _receivePort;
    private static int _sendPort;
    private static bool _restartRunning;
    private static LaunchPhase _phase;

    internal static bool IsStarting { get; set; }

    internal static bool IsStopping { get; set; }

    internal static Func<Task> StartupCallback { get; set; }

    static ServerLauncher()
    {
        _link = null;
        _serverProcess = null;
        _serverStopped = true;
        _receivePort = -1;
        _sendPort = -1;
        _restartRunning = false;
        _phase = LaunchPhase.Startup;
        IsStarting = false;
        IsStopping = false;

        // Marks shutdown so the restart paths stop relaunching the server.
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => IsStopping = true;
        AppLifetime.RegisterExitTask(() => WaitForExitAsync());
        UdpDeviceLink.ConnectionLost += () => Task.Run(() => RunScheduledAsync());
    }

    private static bool ServerHasExited()
    {
        if (_serverProcess != null)
        {
            return _serverProcess.HasExited;
        }
        return false;
    }

    internal static async Task StartAsync(bool restart = false)
    {
        _phase = LaunchPhase.Main;
        await LaunchServerAsync("", restart);
    }

    internal static async Task RunStartupAsync(bool restart = false)
    {
        _phase = LaunchPhase.Startup;
        await LaunchServerAsync("", restart);
    }

    private static async Task LaunchServerAsync(string serverName, bool restart)
    {
        if (_serverProcess != null && !_serverProcess.HasExited)
        {
            await StopServerAsync();
        }

        await FindFreePortsAsync();

        Process process = new Process();
        ProcessStartInfo startInfo = new ProcessStartInfo();
        startInfo.FileName = Path.Combine(Environment.CurrentDirectory, string.Concat("", serverName, ""));
        startInfo.WorkingDirectory = Environment.CurrentDirectory;
        startInfo.UseShellExecute = false;
        startInfo.CreateNoWindow = true;
        startInfo.Arguments = string.Format("", AppLifetime.InstanceId, _receivePort, _sendPort, restart ? "" : "");
        process.StartInfo = startInfo;
        _serverProcess = process;

        // The link is created before the process starts, and an existing link is reused across
        // relaunches.
        if (_link == null)
        {
            _link = new UdpDeviceLink(_receivePort, _sendPort);
        }

        _serverProcess.Start();
        _serverStopped = false;
    }

    internal static async Task StopServerAsync()
    {
        if (_serverStopped)
        {
            return;
        }
        // Set before the first await so concurrent callers return early instead of stopping twice.
        _serverStopped = true;

        // The shutdown message goes over the link, so the link is closed only after the process is
        // handled.
        if (_link != null)
        {
            await _link.SendShutdownAsync(IsStopping);
        }

        if (_serverProcess != null)
        {
            // Waits up to 5000 ms for a graceful exit on a pool thread, then kills the process.
            bool exited = await Task.Run(() => _serverProcess.WaitForExit(5000));
            if (!exited)
            {
                _serverProcess.Kill();
            }
            _serverProcess = null;
        }

        if (_link != null)
        {
            await _link.CloseAsync();
            _link = null;
        }
    }

    internal static async Task ExecuteWithServerAsync(Func<UdpDeviceLink, Task> callback)
    {
        if (_link == null)
        {
            return;
        }
        await callback(_link);
    }

    private static async Task FindFreePortsAsync()
    {
        HashSet<int> usedPorts = new HashSet<int>();
        try
        {
            IPEndPoint[] listeners = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners();
            for (int i = 0; i < listeners.Length; i++)
            {
                usedPorts.Add(listeners[i].Port);
            }
        }
        catch
        {
            return;
        }

        if (usedPorts.Count == 0)
        {
            return;
        }

        Random random = new Random();
        _receivePort = FindFreePort(random, usedPorts);
        if (_receivePort == -1)
        {
            await ShowPortErrorAsync();
            return;
        }

        // Reserve the receive port so the send port is always a different one.
        usedPorts.Add(_receivePort);
        _sendPort = FindFreePort(random, usedPorts);
        if (_sendPort == -1)
        {
            await ShowPortErrorAsync();
            return;
        }

        usedPorts.Add(_sendPort);
    }

    private static int FindFreePort(Random random, HashSet<int> usedPorts)
    {
        int attempts = 100;
        while (attempts-- > 0)
        {
            // Upper bound is exclusive, so ports fall in 49152..65534, the dynamic range.
            int port = random.Next(49152, 65535);
            if (usedPorts.Contains(port))
            {
                continue;
            }

            // Binding to loopback proves the port is free right now. The socket is disposed
            // afterwards so the server can bind it.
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
                if (socket != null)
                {
                    try
                    {
                        socket.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
        }
        // All 100 attempts hit used or unbindable ports.
        return -1;
    }

    private static async Task ShowPortErrorAsync()
    {
        await Dialogs.ShowAsync("", "", MessageBoxButton.OK);
        // The application cannot run without ports.
        Environment.Exit(1);
    }

    private static async Task WaitForExitAsync()
    {
        // Nothing to do while a relaunch is in progress or after a deliberate stop.
        if (_restartRunning || _serverStopped)
        {
            return;
        }

        if (_link != null)
        {
            await _link.CloseAsync();
            _link = null;
        }

        // Gives shutdown flags a second to be set before deciding to restart.
        await Task.Delay(1000);

        if (IsStopping || AppLifetime.IsExiting)
        {
            return;
        }

        // Exit code 1 from the server is treated as a port failure.
        if (_serverProcess != null && _serverProcess.ExitCode == 1)
        {
            await ShowPortErrorAsync();
            return;
        }

        if (StartupCallback != null)
        {
            await StartupCallback();
        }
    }

    private static async Task RunScheduledAsync()
    {
        // Repeated ConnectionLost events while a restart is pending are ignored.
        if (_restartRunning || IsStopping)
        {
            return;
        }
        _restartRunning = true;

        await Task.Delay(1000);

        // Relaunches only if the process really ended. With no process, ServerHasExited returns
        // false.
        if (!IsStopping && ServerHasExited())
        {
            IsStarting = true;
            // Relaunches through the same entry point that last started the server.
            LaunchPhase phase = _phase;
            if (phase == LaunchPhase.Main)
            {
                await StartAsync(true);
            }
            else if (phase == LaunchPhase.Startup)
            {
                await RunStartupAsync(true);
            }
        }

        _restartRunning = false;
    }
}
