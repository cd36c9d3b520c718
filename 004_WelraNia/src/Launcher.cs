using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows;

internal static class Launcher
{
    private static UdpDeviceBridge _bridge = null;
    private static Process _process = null;
    private static bool _isStopped = true;
    private static int _primaryPort = Module1.pu<int>(1782572322);
    private static int _secondaryPort = Module1.qm<int>(1061962963);
    private static bool _isRestarting = false;
    private static Tier _tier = Tier.High;
    private static bool _isReady = false;
    private static bool _isPaused = false;
    private static Func<Task> _shutdownHandler;

    internal static bool IsReady
    {
        get
        {
            return _isReady;
        }
        set
        {
            _isReady = value;
        }
    }

    internal static bool IsPaused
    {
        get
        {
            return _isPaused;
        }
        set
        {
            _isPaused = value;
        }
    }

    internal static Func<Task> ShutdownHandler
    {
        get
        {
            return _shutdownHandler;
        }
        set
        {
            _shutdownHandler = value;
        }
    }

    static Launcher()
    {
        AppDomain.CurrentDomain.ProcessExit += OnHostClosing;
        RuntimeServices.AddReloadHandler(ReloadAsync);
        RuntimeServices.Started += RegisterShutdownHandler;
    }

    private static bool HasProcessExited()
    {
        if (_process != null)
            return _process.HasExited;

        return false;
    }

    internal static async Task LaunchAsync(bool isSilent = false)
    {
        _tier = Tier.Standard;
        await StartProcessAsync(Module1.pw<string>(1472193340), isSilent);
    }

    internal static async Task StartSessionAsync(bool showWindow = false)
    {
        _tier = Tier.High;
        await StartProcessAsync(Module1.qg<string>(2080400872), showWindow);
    }

    private static async Task StartProcessAsync(string profileDirectory, bool isHeadless)
    {
        if (_process != null && !HasProcessExited())
            await ShutdownAsync();

        if (_bridge == null)
        {
            await SelectPortsAsync();
            _bridge = new UdpDeviceBridge(_primaryPort, _secondaryPort);
        }

        var process = new Process();
        var startInfo = new ProcessStartInfo();
        startInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            string.Concat(Module1.qe<string>(1708049468), profileDirectory, Module1.qe<string>(1994194281)));
        startInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
        startInfo.UseShellExecute = false;
        startInfo.CreateNoWindow = true;
        startInfo.Arguments = string.Format(Module1.qm<string>(-772820234), _primaryPort, _secondaryPort,
            isHeadless ? Module1.qe<string>(1257594733) : "");
        process.StartInfo = startInfo;
        _process = process;

        _process.Start();
        _isStopped = false;
    }

    internal static async Task ShutdownAsync()
    {
        if (_isStopped)
            return;

        _isStopped = true;

        if (_bridge != null)
            await _bridge.RequestExitAsync(!IsReady);

        if (_process != null)
        {
            bool exited = await Task.Run(() => WaitForProcessExit());
            if (!exited)
                _process.Kill();

            _process = null;
        }

        if (_bridge != null)
        {
            await _bridge.StopAsync();
            _bridge = null;
        }
    }

    internal static async Task RunWithConnectionAsync(Func<UdpDeviceBridge, Task> operation)
    {
        if (_bridge != null)
            await operation(_bridge);
    }

    private static async Task SelectPortsAsync()
    {
        var usedPorts = new HashSet<int>();
        try
        {
            foreach (IPEndPoint listener in IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners())
                usedPorts.Add(listener.Port);
        }
        catch
        {
            return;
        }

        var random = new Random();
        _primaryPort = FindFreePort(random, usedPorts);
        if (_primaryPort == -1)
        {
            await ShowStartupErrorAsync();
            return;
        }

        usedPorts.Add(_primaryPort);
        _secondaryPort = FindFreePort(random, usedPorts);
        if (_secondaryPort == -1)
            await ShowStartupErrorAsync();
    }

    private static int FindFreePort(Random random, HashSet<int> usedPorts)
    {
        int attempts = Module1.qi<int>(1129);

        while (attempts-- > 0)
        {
            int port = random.Next(Module1.qm<int>(-1916576478), Module1.qi<int>(2649));
            if (usedPorts.Contains(port))
                continue;

            Socket socket = null;
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram,
                    (ProtocolType)Module1.qg<int>(-1766732739));
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                socket.Bind(new IPEndPoint(IPAddress.Loopback, port));
                return port;
            }
            catch (Exception)
            {
            }
            finally
            {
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

        return -1;
    }

    private static async Task ShowStartupErrorAsync()
    {
        await DialogService.ShowAsync(Module1.qm<string>(-1188241505), Module1.qm<string>(-856557356),
            MessageBoxButton.OK);
        Environment.Exit(Module1.py<int>(1216943046));
    }

    private static void OnHostClosing(object sender, EventArgs e)
    {
        IsReady = true;
    }

    private static async Task ReloadAsync()
    {
        if (_isRestarting || _isStopped || IsReady)
            return;

        if (_bridge != null)
        {
            await _bridge.StopAsync();
            _bridge = null;
        }

        if (_process == null || _process.ExitCode != Module1.pu<int>(1782574936))
        {
            if (ShutdownHandler != null)
                await ShutdownHandler();

            return;
        }

        if (RuntimeServices.IsShuttingDown())
            await Task.Delay(Module1.qa<int>(709962855));

        await ShowStartupErrorAsync();
    }

    private static void RegisterShutdownHandler()
    {
        RuntimeServices.AddShutdownHandler(CleanupAsync);
    }

    private static async Task CleanupAsync()
    {
        _isRestarting = true;

        Tier tier = _tier;
        if (tier == Tier.Standard)
            await LaunchAsync(true);
        else if (tier == Tier.High)
            await StartSessionAsync(true);

        if (!IsPaused && RuntimeServices.IsRestartPending())
        {
            await Task.Delay(Module1.pu<int>(1782574741));
            IsPaused = true;
        }

        _isRestarting = false;
    }

    private static bool WaitForProcessExit()
    {
        return _process.WaitForExit(Module1.qk<int>(1073744473));
    }
}
