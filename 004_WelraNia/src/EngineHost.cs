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

internal static class EngineHost
{
    private static UdpCockpitLink _link;
    private static Process _engineProcess;
    private static bool _engineStopped;
    private static int _enginePort;
    private static int _linkPort;
    private static bool _startupInProgress;
    private static Level _state;
    private static bool _isBusy;
    private static bool _isAttached;
    private static Func<Task> _startupCallback;

    internal static bool IsBusy
    {
        get
        {
            return _isBusy;
        }
        set
        {
            _isBusy = value;
        }
    }

    internal static bool IsAttached
    {
        get
        {
            return _isAttached;
        }
        set
        {
            _isAttached = value;
        }
    }

    internal static Func<Task> StartupCallback
    {
        get
        {
            return _startupCallback;
        }
        set
        {
            _startupCallback = value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static EngineHost()
    {
        _link = null;
        _linkPort = Module1.rc<int>(255473728);
        _enginePort = Module1.qu<int>(1356654120);
        _engineProcess = null;
        _engineStopped = true;
        _state = Level.High;
        _isBusy = false;
        _isAttached = false;
        _startupInProgress = false;
        k.bp.bcf.Invoke(new Func<Task>(async () =>
        {
            if (!i.cr.bnc())
            {
                return;
            }

            await Task.Delay(Module1.qu<int>(1634889161));
            if (_startupInProgress)
            {
                return;
            }

            if (!_engineStopped)
            {
                Process process = _engineProcess;
                if (process != null && k.az.ayt(process) == Module1.qy<int>(-835321441))
                {
                    if (_link != null)
                    {
                        await q.ah.aqm.Invoke(_link);
                        _link = null;
                    }

                    if (!i.cr.bmz.Invoke())
                    {
                        await ShowStartupFailureAsync();
                        return;
                    }
                }
            }

            if (StartupCallback != null)
            {
                await StartupCallback();
            }
        }));
        lw.cqf.Invoke((Action)Delegate.Combine((Delegate)Encodings.avn.Invoke(), new Action(() =>
        {
            k.bp.bch(async () =>
            {
                if (i.cr.bna())
                {
                    return;
                }

                _startupInProgress = true;
                await Task.Delay(Module1.ri<int>(187762175));
                gc.cbh.Invoke(true);
                Level level = _state;
                if (level == Level.Medium)
                {
                    if (!i.cr.bmx.Invoke())
                    {
                        await k.bk.bbs.Invoke(true);
                    }
                }
                else if (level != Level.High && i.cr.bmx.Invoke())
                {
                    await k.bk.bbr.Invoke(true);
                }

                _startupInProgress = false;
            });
        })));
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => gc.cbf.Invoke(true);
    }

    private static bool HasEngineExited()
    {
        if (_engineProcess != null)
        {
            return _engineProcess.HasExited;
        }

        return false;
    }

    internal static async Task StartAsync(bool b = false)
    {
        _state = Level.Medium;
        await LaunchAsync(Module1.qu<string>(-2143840414), b);
    }

    internal static async Task StopAsync(bool b = false)
    {
        _state = Level.High;
        await LaunchAsync(Module1.rm<string>(1783797058), b);
    }

    private static async Task LaunchAsync(string mode, bool flag)
    {
        if (_engineProcess != null && !_engineProcess.HasExited)
        {
            await CloseAsync();
        }

        if (_link == null)
        {
            await InitializePortsAsync();
            _link = new UdpCockpitLink(_enginePort, _linkPort);
        }

        Process process = new Process();
        ProcessStartInfo startInfo = new ProcessStartInfo();
        startInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Concat(Module1.qw<string>(-1469896418), mode, Module1.qu<string>(1506843644)));
        startInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
        startInfo.UseShellExecute = false;
        startInfo.CreateNoWindow = true;
        startInfo.Arguments = string.Format(Module1.rk<string>(-1485640676), (object)_enginePort, (object)_linkPort, flag ? Module1.rg<string>(2051802796) : "");
        process.StartInfo = startInfo;
        _engineProcess = process;
        _engineProcess.Start();
        _engineStopped = false;
    }

    internal static async Task CloseAsync()
    {
        if (_engineStopped)
        {
            return;
        }

        _engineStopped = true;
        if (_link != null)
        {
            if (i.cr.bmz.Invoke())
            {
                await jb.cjr.Invoke(_link, true);
            }
            else
            {
                await jb.cjr.Invoke(_link, false);
            }
        }

        if (_engineProcess != null)
        {
            bool exited = await Task.Run(() => _engineProcess.WaitForExit(Module1.rg<int>(-568545520)));
            if (!exited)
            {
                k.br.bcj.Invoke(_engineProcess);
            }

            _engineProcess = null;
        }

        if (_link != null)
        {
            await q.ah.aqm.Invoke(_link);
            _link = null;
        }
    }

    internal static async Task WithSessionAsync(Func<UdpCockpitLink, Task> action)
    {
        if (_link != null)
        {
            await action(_link);
        }
    }

    private static async Task InitializePortsAsync()
    {
        HashSet<int> usedPorts = new HashSet<int>();
        try
        {
            IPEndPoint[] listeners = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners();
            for (int index = 0; index < listeners.Length; index++)
            {
                IPEndPoint endPoint = listeners[index];
                usedPorts.Add(endPoint.Port);
            }
        }
        catch
        {
            return;
        }

        if (usedPorts.Count == 0)
        {
            usedPorts.Add(_linkPort);
        }

        Random random = new Random();
        _enginePort = FindFreePort(random, usedPorts);
        if (_enginePort == -1)
        {
            await ShowStartupFailureAsync();
            return;
        }

        usedPorts.Add(_enginePort);
        _linkPort = FindFreePort(random, usedPorts);
        if (_linkPort == -1)
        {
            await ShowStartupFailureAsync();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int FindFreePort(Random random, HashSet<int> usedPorts)
    {
        int attempts = Module1.re<int>(-1315149114);
        while (attempts-- > 0)
        {
            int port = random.Next(Module1.qu<int>(-1285686114), Module1.ra<int>(1281265328));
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
                        ((IDisposable)socket).Dispose();
                    }
                    catch
                    {
                    }
                }
            }
        }

        return -1;
    }

    private static async Task ShowStartupFailureAsync()
    {
        await il.cig.Invoke(Module1.ri<string>(1255547969), Module1.rk<string>(-1485639714), MessageBoxButton.OK);
        Environment.Exit(Module1.ra<int>(427406655));
    }
}
