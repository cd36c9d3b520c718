using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows;

internal static partial class Plugin
{
    private static UdpLink _session;
    private static Process _serverProcess;
    private static bool _isStopped;
    private static int _localPort;
    private static int _remotePort;
    private static bool _isRestarting;
    private static LaunchState _launchState;
    private static bool _autoRestart;
    private static bool _keepAlive;
    private static Func<Task> _shutdownCallback;

    internal static bool AutoRestart
    {
        get { return _autoRestart;  }
        set { _autoRestart = value; }
    }
    internal static bool KeepAlive
    {
        get { return _keepAlive; }
        set { _keepAlive = value; }
    }
    internal static Func<Task> ShutdownCallback
    {
        get { return _shutdownCallback;  }
        set { _shutdownCallback = value; }
    }

    static Plugin()
    {
        _session = null;
        _serverProcess = null;
        _isStopped = true;
        _isRestarting = false;
        _launchState = LaunchState.Idle;
        _autoRestart = false;
        _keepAlive = false;

        FlightSimHelper.GetFlightSimPlugin().Gui.ButtonPopup.OnMouseClicked += (s, e) => FlightSimController.SetState(true);

        AppEvents.AddUpdateHandler(async () =>
        {
            if (_isRestarting) return;
            if (!HasProcessExited()) return;

            if (_session != null)
            {
                await _session.CloseAsync();
                _session = null;
            }

            if (_isStopped) return;

            Process process = _serverProcess;
            if (process != null && process.ExitCode == 0)
            {
                await Task.Delay(1000);
                if (!AutoRestart)
                {
                    await ShowErrorAsync();
                }
                return;
            }

            if (ShutdownCallback != null)
            {
                await ShutdownCallback();
            }
        });

        AppEvents.Loaded += () => AppEvents.AddRestartHandler(async () =>
        {
            FlightSimController.SetPaused(true);
            LaunchState state = _launchState;
            if (!KeepAlive) return;

            _isRestarting = true;
            await Task.Delay(3500);
            _isRestarting = false;

            if (state == LaunchState.Idle)
            {
                if (AutoRestart)
                {
                    await LaunchIdleAsync(true);
                }
            }
            else if (state == LaunchState.Active)
            {
                if (AutoRestart)
                {
                    await RunAsync(true);
                }
            }
        });
    }

    private static bool HasProcessExited()
    {
        return _serverProcess != null && _serverProcess.HasExited;
    }

    internal static async Task RunAsync(bool enabled = false)
    {
        _launchState = LaunchState.Active;
        await LaunchProcessAsync("", enabled);
    }

    internal static async Task LaunchIdleAsync(bool headless = false)
    {
        _launchState = LaunchState.Idle;
        await LaunchProcessAsync("", headless);
    }

    private static async Task LaunchProcessAsync(string processArgs, bool showWindow)
    {
        if (_serverProcess != null && !_serverProcess.HasExited)
        {
            await CheckProcessAsync();
        }

        if (_session == null)
        {
            await FindPortsAsync();
            _session = new UdpLink(_localPort, _remotePort);
        }

        var process = new Process();
        var startInfo = new ProcessStartInfo();
        startInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Concat("", processArgs, ""));
        startInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
        startInfo.UseShellExecute = false;
        startInfo.CreateNoWindow = true;
        startInfo.Arguments = string.Format("", _localPort, _remotePort, showWindow ? "" : "");
        process.StartInfo = startInfo;

        _serverProcess = process;
        _serverProcess.Start();
        _isStopped = false;
    }

    internal static async Task CheckProcessAsync()
    {
        _isStopped = true;

        if (HasProcessExited())
        {
            if (_session != null)
            {
                await _session.SendStopAsync(false);
            }
        }
        else
        {
            if (_session != null)
            {
                await _session.SendStopAsync(true);
            }

            if (_serverProcess != null)
            {
                bool exited = await Task.Run(() => _serverProcess.WaitForExit(3000));
                if (!exited)
                {
                    _serverProcess.Kill();
                }
            }
        }

        _serverProcess = null;

        if (_session != null)
        {
            await _session.CloseAsync();
            _session = null;
        }
    }

    internal static async Task ForEachSessionAsync(Func<UdpLink, Task> func)
    {
        if (_session != null)
        {
            await func(_session);
        }
    }

    private static async Task FindPortsAsync()
    {
        var usedPorts = new HashSet<int>();
        try
        {
            IPEndPoint[] listeners = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners();
            foreach (IPEndPoint endPoint in listeners)
            {
                usedPorts.Add(endPoint.Port);
            }
        }
        catch
        {
            return;
        }

        var random = new Random();

        _localPort = FindFreePort(random, usedPorts);
        if (_localPort == -1)
        {
            await ShowErrorAsync();
            return;
        }
        usedPorts.Add(_localPort);

        _remotePort = FindFreePort(random, usedPorts);
        if (_remotePort == -1)
        {
            await ShowErrorAsync();
            return;
        }
        usedPorts.Add(_remotePort);
    }

    private static int FindFreePort(Random random, HashSet<int> usedPorts)
    {
        int attempts = 1000;
        while (attempts-- > 0)
        {
            int port = random.Next(49152, 65535);
            if (usedPorts.Contains(port))
            {
                continue;
            }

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

    private static async Task ShowErrorAsync()
    {
        await MessageDialog.ShowAsync("サーバーの起動に失敗しました。", "エラーが出ました。", MessageBoxButton.OK);
        Environment.Exit(1);
    }
}
