/*
 * Runs one bridge helper executable, either the x86 or the x64 build, as a child process and owns
 * the UdpCommunication channel used to talk to it. StartX86 and StartX64 record the architecture
 * and call Start. Start stops a running bridge, picks UDP ports when no channel exists, creates
 * the channel and launches the executable with those ports on its command line. The static
 * constructor starts a 100 ms polling loop that treats an exit as a crash only when neither Stop
 * nor a restart is in progress. It also subscribes to UdpCommunication.OnRestartRequired to
 * relaunch the same architecture. All state is static and shared between these paths through the
 * m_Stopped and m_Restarting flags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using WelraNia.Bridge.Messages;
using WelraNia.Common;

namespace WelraNia.Bridge
{
    internal static class BridgeProcess
    {
        /// <summary>
        /// Awaited by the polling loop when the bridge exits unexpectedly with any exit code other
        /// than 123; if it is null, the crash is only cleaned up.
        /// </summary>
        internal static Func<Task> OnBridgeProcessCrashed { get; set; }
        /// <summary>
        /// Set to true when an OnRestartRequired restart begins; nothing in this class resets it.
        /// </summary>
        internal static bool IsBridgeRestarted { get; set; } = false;
        /// <summary>
        /// Set by the ProcessExit handler, which ends the polling loop on its next check.
        /// </summary>
        internal static bool ProgramEnding { get; set; } = false;

        /// <summary>
        /// Created in Start only when null, so it survives a relaunch unless Stop or the crash path
        /// disposed it first; while it is null, RunOnUdpCommunication does nothing.
        /// </summary>
        private static UdpCommunication m_UdpCommunication = null;

        private static Process m_BridgeProcess = null;
        /// <summary>
        /// True while no bridge is meant to run; Stop sets it before closing the process so the
        /// polling loop does not report that exit as a crash.
        /// </summary>
        private static bool m_Stopped = true;
        /// <summary>
        /// These defaults stay in use when UdpPort cannot list active UDP listeners or finds none;
        /// otherwise they are replaced with random free ports before each new channel is made.
        /// </summary>
        private static int m_GuiPort = 49585;
        private static int m_BridgePort = 49587;
        /// <summary>
        /// True during an OnRestartRequired relaunch, which hides the brief stop from the crash
        /// detector.
        /// </summary>
        private static bool m_Restarting = false;
        /// <summary>
        /// Remembered so that an OnRestartRequired restart relaunches the build that was last
        /// started.
        /// </summary>
        private static ArchChangeTo m_CurrentArch = ArchChangeTo.X64;

        static BridgeProcess()
        {
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                ProgramEnding = true;
            };
            // The polling loop runs on the thread pool and checks for an unexpected exit every 100
            // ms until the program is ending.
            Task.Run(async () =>
            {
                while(ProgramEnding == false)
                {
                    // Detect unexpectedly process stop
                    if (m_Restarting == false && m_Stopped == false && IsBridgeProcessExited() == true)
                    {
                        // Process crashed
                        if (m_UdpCommunication != null)
                        {
                            // The channel is disposed and cleared before the crash is reported, so
                            // a later Start builds a new one on freshly chosen ports.
                            await m_UdpCommunication.Dispose();
                            m_UdpCommunication = null;
                        }
                        // Exit code 123 goes to NoUdpPortAvailable instead of the crash callback;
                        // that method shows a message and ends this process with exit code 200.
                        if (m_BridgeProcess?.ExitCode == 123)
                        {
                            // No UDP port available
                            // Ignore OnBridgeProcessCrashed and show messsage box
                            await NoUdpPortAvailable();
                        }
                        else
                        {
                            if (OnBridgeProcessCrashed != null)
                            {
                                await OnBridgeProcessCrashed.Invoke();
                            }
                        }
                    }
                    await Task.Delay(100);
                }
            });

            UdpCommunication.OnRestartRequired += () =>
            {
                // The restart runs on the thread pool, so the event handler returns at once
                // without waiting for it.
                Task.Run(async () =>
                {
                    if (UdpCommunication.ProgramEnding == true)
                    {
                        return;
                    }
                    // The restart waits while a firmware update is running, and ProgramEnding is
                    // checked again after the wait because the program may have started closing
                    // meanwhile.
                    while (UdpCommunication.FirmwareUpdating == true)
                    {
                        // Wait for device firmware updating
                        await Task.Delay(100);
                    }
                    if (UdpCommunication.ProgramEnding == true)
                    {
                        return;
                    }

                    // m_Restarting is raised before Start stops the old process so the polling
                    // loop ignores that exit, and it is lowered only after the new process has
                    // launched.
                    m_Restarting = true;
                    IsBridgeRestarted = true;
                    switch (m_CurrentArch)
                    {
                        case ArchChangeTo.X86:
                            await StartX86(restart: true);
                            break;
                        case ArchChangeTo.X64:
                            await StartX64(restart: true);
                            break;
                    }
                    m_Restarting = false;
                });
            };
        }

        /// <summary>
        /// Returns false when no process was ever started or after Stop has cleared the reference.
        /// </summary>
        private static bool IsBridgeProcessExited()
        {
            return (m_BridgeProcess != null && m_BridgeProcess.HasExited == true);
        }

        internal static async Task StartX86(bool restart = false)
        {
            m_CurrentArch = ArchChangeTo.X86;
            await Start("x86", restart);
        }

        internal static async Task StartX64(bool restart = false)
        {
            m_CurrentArch = ArchChangeTo.X64;
            await Start("x64", restart);
        }

        /// <summary>
        /// Example: with the default ports and restart set to true, the bridge gets the arguments
        /// --gui-port 49585 --bridge-port 49587 --restart.
        /// </summary>
        private static async Task Start(string arch, bool restart)
        {
            // Only a process that is still running is stopped; an exited one is simply replaced
            // below, and its channel is kept.
            if (m_BridgeProcess != null && m_BridgeProcess.HasExited == false)
            {
                // Restart/start
                await Stop();
            }
            // UdpPort runs before the channel is constructed, so the channel uses the same ports
            // that are passed to the bridge.
            if (m_UdpCommunication == null)
            {
                // Start
                await UdpPort();
                m_UdpCommunication = new UdpCommunication(m_GuiPort, m_BridgePort);
            }
            // The executable is chosen by architecture from App.ProgramDirectory, for example
            // WelraNia.Bridge.x64.exe.
            string fileName = Path.Combine(App.ProgramDirectory, $"WelraNia.Bridge.{arch}.exe");
            m_BridgeProcess = new Process()
            {
                StartInfo = new ProcessStartInfo()
                {
                    FileName = fileName,
                    WorkingDirectory = App.ProgramDirectory,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    Arguments = $"--gui-port {m_GuiPort} --bridge-port {m_BridgePort}{(restart == true ? " --restart" : "")}"
                }
            };
            m_BridgeProcess.Start();
            // m_Stopped is cleared only after a successful launch, which arms the crash detector.
            m_Stopped = false;
        }

        /// <summary>
        /// Does nothing when the bridge is already stopped or was never started.
        /// </summary>
        internal static async Task Stop()
        {
            if (m_Stopped == true || m_BridgeProcess == null)
            {
                return;
            }
            m_Stopped = true;
            // A process that already exited gets its channel stopped with gracefully set to false;
            // a live one gets gracefully set to true before the wait below.
            if(IsBridgeProcessExited() == true)
            {
                // Already exited
                if (m_UdpCommunication != null)
                {
                    await m_UdpCommunication.Stop(gracefully: false);
                }
            }
            else
            {
                // Closing
                if (m_UdpCommunication != null)
                {
                    await m_UdpCommunication.Stop(gracefully: true);
                }
                // WaitForExit blocks, so it runs on the thread pool; a bridge still alive after
                // 1000 ms is killed.
                if (await Task.Run(() => { return m_BridgeProcess.WaitForExit(1000); }) == false)
                {
                    // Not exited in 1000 milliseconds
                    m_BridgeProcess.Kill();
                }
            }
            // Clearing the reference makes IsBridgeProcessExited return false, so the polling loop
            // has nothing to detect until the next Start.
            m_BridgeProcess = null;
            if (m_UdpCommunication != null)
            {
                await m_UdpCommunication.Dispose();
                m_UdpCommunication = null;
            }
        }

        /// <summary>
        /// Lets other code use the channel without holding a reference to it; when there is no
        /// channel, func is skipped, not queued.
        /// </summary>
        internal static async Task RunOnUdpCommunication(Func<UdpCommunication, Task> func)
        {
            if(m_UdpCommunication != null)
            {
                await func.Invoke(m_UdpCommunication);
            }
        }

        /// <summary>
        /// Chooses m_GuiPort and then m_BridgePort; if listing active UDP listeners throws or
        /// returns none, the current values are kept.
        /// </summary>
        private static async Task UdpPort()
        {
            HashSet<int> usingPorts = new HashSet<int>();
            try
            {
                IPEndPoint[] ipEndPoints = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners();
                foreach (IPEndPoint endPoint in ipEndPoints)
                {
                    // Using now
                    usingPorts.Add(endPoint.Port);
                }
            }
            catch
            {
                return;
            }
            if (usingPorts.Count == 0)
            {
                return;
            }
            System.Random rnd = new System.Random();
            m_GuiPort = TestPort(rnd, usingPorts);
            if (m_GuiPort == -1)
            {
                await NoUdpPortAvailable();
                return;
            }
            // The GUI port is added to the set so the bridge port cannot get the same number.
            usingPorts.Add(m_GuiPort);
            m_BridgePort = TestPort(rnd, usingPorts);
            if (m_BridgePort == -1)
            {
                await NoUdpPortAvailable();
                return;
            }
            usingPorts.Add(m_BridgePort);
        }

        /// <summary>
        /// Makes up to 50 random tries in the range 10000 to 59999. A port must be absent from the
        /// listener set and bindable on loopback with ReuseAddress off. The finally block closes
        /// the socket even on success, so the port is tested but not held. Returns -1 after 50
        /// failed tries.
        /// </summary>
        private static int TestPort(System.Random rnd, HashSet<int> usingPorts)
        {
            int trialCount = 50;
            while (trialCount-- > 0)
            {
                int port = rnd.Next(10000, 60000);
                if (usingPorts.Contains(port) == false)
                {
                    Socket socket = null;
                    try
                    {
                        socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                        socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                        socket.Bind(new IPEndPoint(IPAddress.Loopback, port)); // Binds udp port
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
            }
            return -1;
        }

        /// <summary>
        /// The message is awaited first, then Environment.Exit ends the process with code 200, so
        /// callers do not continue past this call.
        /// </summary>
        private static async Task NoUdpPortAvailable()
        {
            await Helpers.ShowMessage("Failed to start bridge", $"<text>Failed to start bridge process.</text><text>Error: No UDP port available.</text><text>Try restart WelraNia Bridge with administrator privileges,</text><text>Or check your antivirus software settings.</text>");
            Environment.Exit(200);
        }
    }
}
