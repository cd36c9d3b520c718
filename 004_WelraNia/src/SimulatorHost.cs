using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows;

internal static class SimulatorHost
{
    private static UdpDeviceLink _deviceLink;

    private static Process _simulatorProcess;

    private static bool _isStopped;

    private static int _localPort;

    private static int _remotePort;

    private static bool _isStarting;

    private static LinkMode _linkMode;

    private static bool _isEnabled;

    private static bool _isActive;

    private static Func<Task> _startAction;

    internal static bool IsEnabled
    {
        get
        {
            return _isEnabled;
        }
        set
        {
            _isEnabled = value;
        }
    }

    internal static bool IsActive
    {
        get
        {
            return _isActive;
        }
        set
        {
            _isActive = value;
        }
    }

    internal static Func<Task> StartAction
    {
        get
        {
            return _startAction;
        }
        set
        {
            _startAction = value;
        }
    }

    static SimulatorHost()
    {
        _deviceLink = null;
        _simulatorProcess = null;
        _isStopped = true;
        _localPort = Module1.rk<int>(269551485);
        _remotePort = Module1.ra<int>(-1527281244);
        _isStarting = false;
        _linkMode = LinkMode._Fq63WG72qeqYt1jV8MoBCbiv6op;
        _isEnabled = false;
        _isActive = false;
        FileSystemGateway.bo.bcc(new Func<Task>(RunStartAsync));
        FileSystemGateway.cj.òGN7Ü(FileSystemGateway.av.ati(), new EventHandler(OnConnectionChanged));
        lv.cqf((Action)Guard.fc.bxd(FileSystemGateway.av.avg(), new Action(RegisterStartHandler)));
    }

    private static bool IsProcessRunning()
    {
        if (_simulatorProcess != null)
            return BlockValidator.co.bmj(_simulatorProcess);
        return false;
    }

    internal static async Task StartAsync(bool force = false)
    {
        _linkMode = LinkMode.Secondary;
        await c.hv.che(Module1.re<string>(-417632958), force);
    }

    internal static async Task PollAsync(bool enabled = false)
    {
        _linkMode = LinkMode._Fq63WG72qeqYt1jV8MoBCbiv6op;
        await c.hv.che(Module1.re<string>(-417632960), enabled);
    }

    private static async Task LaunchAsync(string hostName, bool showWindow)
    {
        if (_simulatorProcess != null)
            BlockValidator.co.bmk(_simulatorProcess);
        if (_deviceLink == null)
            _deviceLink = (UdpDeviceLink)q.kn.cmu(_localPort, _remotePort);

        object process = FileSystemGateway.av.awy();
        object startInfo = FileSystemGateway.av.avl();
        Guard.ff.bzk(startInfo,
            FileSystemGateway.bg.bbf(FileSystemGateway.cb.bfp(),
                MessageFormatter.cfz(Module1.qw<string>(-1817331985), hostName, Module1.qu<string>(964454504))));
        Guard.ff.bzl(startInfo, FileSystemGateway.cb.bfp());
        BlockValidator.dd.bro(startInfo, false);
        BlockValidator.dd.brp(startInfo, true);
        Guard.ff.bzm(startInfo,
            c.hw.chg(Module1.ra<string>(-453539497),
                (object)_localPort,
                (object)_remotePort,
                showWindow ? Module1.qu<string>(964454516) : ""));
        FileSystemGateway.cj.bkl(process, startInfo);
        _simulatorProcess = (Process)process;

        if (!BlockValidator.co.bmj(_simulatorProcess))
        {
            await FileSystemGateway.av.ask();
            return;
        }

        _isStopped = false;
        await FileSystemGateway.av.avj();
    }

    internal static async Task RunAsync()
    {
        if (_isStopped)
            return;

        if (BlockValidator.cr.bna())
        {
            if (_deviceLink != null)
                await jb.cjy(_deviceLink, true);
        }
        else if (_deviceLink != null)
        {
            await jb.cjy(_deviceLink, false);
        }

        if (_simulatorProcess != null)
        {
            bool exited = await Task.Run(new Func<bool>(TryWaitForExit));
            if (!exited)
                FileSystemGateway.bq.ÀlyÁz(_simulatorProcess);
        }
        _simulatorProcess = null;

        if (_deviceLink != null)
        {
            await AsyncHelpers.AwaitAdapters.aqh(_deviceLink);
            _deviceLink = null;
        }

        _isStopped = true;
    }

    internal static async Task ExecuteWithSessionAsync(
        Func<UdpDeviceLink, Task> action)
    {
        if (_deviceLink == null)
            return;
        await action(_deviceLink);
    }

    private static async Task ReconnectAsync()
    {
        HashSet<int> usedPorts = new HashSet<int>();
        try
        {
            foreach (IPEndPoint endPoint in ma.cqj(FileSystemGateway.av.avm()))
                usedPorts.Add(endPoint.Port);
        }
        catch
        {
            return;
        }

        Random random = (Random)FileSystemGateway.av.awz();

        _localPort = FindFreePort(random, usedPorts);
        if (_localPort == -1)
        {
            await FileSystemGateway.av.avi();
            return;
        }
        usedPorts.Add(_localPort);

        _remotePort = FindFreePort(random, usedPorts);
        if (_remotePort == -1)
        {
            await FileSystemGateway.av.avi();
            return;
        }
        usedPorts.Add(_remotePort);
    }

    private static int FindFreePort(Random random, HashSet<int> usedPorts)
    {
        int attempts = Module1.ri<int>(-2076435670);
        while (attempts-- > 0)
        {
            int port = random.Next(Module1.rg<int>(-1073604590), Module1.qu<int>(-1183029217));
            if (usedPorts.Contains(port))
                continue;

            Socket socket = null;
            try
            {
                socket = new Socket(
                    AddressFamily.InterNetwork,
                    SocketType.Dgram,
                    ProtocolType.Udp);
                socket.SetSocketOption(
                    SocketOptionLevel.Socket,
                    SocketOptionName.ReuseAddress,
                    false);
                socket.Bind(new IPEndPoint(IPAddress.Loopback, port));
                return port;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (socket != null)
                    try
                    {
                        socket.Close();
                    }
                    catch
                    {
                    }
            }
        }

        return -1;
    }

    private static async Task ShowMessageAsync()
    {
        await il.cio(Module1.ri<string>(57652677), Module1.qs<string>(-148597108), MessageBoxButton.OK);
        FileSystemGateway.ao.ÂWµGU(Module1.qw<int>(1403893486));
    }

    private static void OnConnectionChanged(object sender, EventArgs e)
    {
        gc.cbp(true);
    }

    private static async Task RunStartAsync()
    {
        if (_isStopped || _isStarting)
            return;

        if (_deviceLink != null)
        {
            await AsyncHelpers.AwaitAdapters.aqh(_deviceLink);
            _deviceLink = null;
        }

        Process process = _simulatorProcess;
        if (process != null && FileSystemGateway.aw.ayn(process) == Module1.rk<int>(-580634932))
        {
            if (BlockValidator.cr.bna() && !BlockValidator.cr.bne())
                await gw.cdh(Module1.rk<int>(-1707086953));
            await FileSystemGateway.av.avi();
            return;
        }

        if (gi.ccm() != null)
            await gi.ccj()();
    }

    private static void RegisterStartHandler()
    {
        FileSystemGateway.bo.bce(new Func<Task>(StartHandlerAsync));
    }

    private static async Task StartHandlerAsync()
    {
        _isStarting = true;
        gc.cbr(true);
        LinkMode mode = _linkMode;

        while (!BlockValidator.cr.bmy())
            await gw.cdh(Module1.rg<int>(-1073601430));

        if (mode == LinkMode._Fq63WG72qeqYt1jV8MoBCbiv6op)
            await FileSystemGateway.bi.bbm(true);
        else if (mode == LinkMode.Secondary && BlockValidator.cr.bnc())
            await FileSystemGateway.bi.bbn(true);

        _isStarting = false;
    }

    private static bool TryWaitForExit()
    {
        return _simulatorProcess.WaitForExit(Module1.qs<int>(-78133132));
    }
}
