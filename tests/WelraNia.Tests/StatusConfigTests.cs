using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Bridge.Messages;
using WelraNia.Common;
using WelraNia.Network;
using Xunit;

namespace WelraNia.Tests
{
    /// <summary>
    /// Status tab (status and device list), Config tab (settings file, change to the bridge),
    /// configurator, self-install and program-update check.
    /// </summary>
    public class StatusConfigTests
    {
        public StatusConfigTests()
        {
            MonoWpf.Install();
        }

        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "welrania-sc-" + Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(dir);
            return dir;
        }

        private static int FreeUdpPort()
        {
            using UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        /// <summary>
        /// The stand-in bridge run in this process (its printed lines kept), a UdpCommunication to it
        /// made the program's current link (BridgeProcess), and the first ping waited for.
        /// </summary>
        private sealed class Link : IDisposable
        {
            private static readonly FieldInfo Current = typeof(BridgeProcess).GetField("m_UdpCommunication", BindingFlags.NonPublic | BindingFlags.Static);
            private readonly StringWriter m_Output = new StringWriter();
            internal readonly UdpCommunication Comm;

            internal Link(string data)
            {
                string dataPath = Path.Combine(TempDir(), "bridge-data.txt");
                File.WriteAllText(dataPath, data);
                int gui = FreeUdpPort(), bridge = FreeUdpPort();
                StandInBridge.StandInBridge standIn = new StandInBridge.StandInBridge(dataPath, 2, m_Output);
                new Thread(() => standIn.Run(new[] { "--gui-port", gui.ToString(), "--bridge-port", bridge.ToString() })) { IsBackground = true }.Start();
                TaskCompletionSource<bool> pinged = new TaskCompletionSource<bool>();
                UdpCommunication.OnFirstPing = () => { pinged.TrySetResult(true); return Task.CompletedTask; };
                Comm = new UdpCommunication(gui, bridge);
                Current.SetValue(null, Comm);
                Assert.True(pinged.Task.Wait(5000), "no ping from the stand-in bridge");
            }

            internal string Output
            {
                get { lock (m_Output) return m_Output.ToString(); }
            }

            internal bool WaitFor(string text)
            {
                for (int i = 0; i < 50 && !Output.Contains(text); i++)
                    Thread.Sleep(100);
                return Output.Contains(text);
            }

            public void Dispose()
            {
                Comm.Stop().Wait();
                Comm.Dispose().Wait();
                Current.SetValue(null, null);
                UdpCommunication.OnFirstPing = null;
            }
        }

        /// <summary>Serves one text body on 127.0.0.1.</summary>
        private sealed class Server : IDisposable
        {
            private readonly HttpListener m_Listener = new HttpListener();
            internal readonly string Url;
            internal string Body = string.Empty;

            internal Server()
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = $"http://127.0.0.1:{port}/list.txt";
                m_Listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                m_Listener.Start();
                Task.Run(async () =>
                {
                    while (m_Listener.IsListening)
                    {
                        HttpListenerContext ctx;
                        try { ctx = await m_Listener.GetContextAsync(); } catch { return; }
                        byte[] body = Encoding.UTF8.GetBytes(Body);
                        ctx.Response.ContentLength64 = body.Length;
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                });
            }

            public void Dispose() => m_Listener.Close();
        }

        private static byte[] Ascii(string text, int size)
        {
            byte[] field = new byte[size];
            Encoding.ASCII.GetBytes(text).CopyTo(field, 0);
            return field;
        }

        private static byte[] DeviceUpdateBytes(params (DeviceType type, uint subType, ushort dfu, string version, string serial)[] devices)
        {
            var bytes = new System.Collections.Generic.List<byte>();
            bytes.AddRange(BitConverter.GetBytes((int)MessageId.ToGui_DeviceUpdate));
            bytes.AddRange(BitConverter.GetBytes(devices.Length));
            foreach (var d in devices)
            {
                bytes.AddRange(BitConverter.GetBytes((uint)d.type));
                bytes.AddRange(BitConverter.GetBytes(d.subType));
                bytes.AddRange(BitConverter.GetBytes(d.dfu));
                bytes.AddRange(Ascii(d.version, 10));
                bytes.AddRange(Ascii(d.serial, 12));
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// FirmwareFetcher fetches once per process; the test sets its list anew and leaves none.
        /// </summary>
        private static void ResetFirmwareList()
        {
            typeof(FirmwareFetcher).GetField("<FetchSuccess>k__BackingField", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            ((System.Collections.IDictionary)typeof(FirmwareFetcher).GetField("m_FirmwareByDfuType", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        }

        [Fact]
        public void StatusUpdate_FromBytes_GivesFlagsAndNames_EmptyNamesGivePlaceholders()
        {
            byte[] bytes = BitConverter.GetBytes((int)MessageId.ToGui_StatusUpdate)
                .Concat(new byte[] { 1, 0, 1, 2 }).Concat(Ascii(" P3D v5 ", 32)).Concat(Ascii("B738", 32)).ToArray();
            byte[] empty = BitConverter.GetBytes((int)MessageId.ToGui_StatusUpdate).Concat(new byte[68]).ToArray();

            StatusUpdate status = new StatusUpdate().Input(bytes);

            Assert.Equal(new[] { true, false, true, false }, new[] { status.SimConnectConnected, status.P3Dv4Connected, status.XPlaneConnected, status.MsfsConnected });
            Assert.Equal("P3D v5", status.SimulationPlatform);
            Assert.Equal("B738", status.AircraftName);
            status.Input(empty);
            Assert.Equal(Constants.NOT_RUNNING, status.SimulationPlatform);
            Assert.Equal(Constants.NOT_AVAILABLE, status.AircraftName);
        }

        [Fact]
        public async Task DeviceUpdate_ToDeviceList_NamedDevicesWithNewFirmwareMark_UnnamedLeftOut()
        {
            using Server server = new Server();
            server.Body = string.Join("\n", "FIRMWARE_RELEASE_INFORMATION_BEGIN", "1", "http://127.0.0.1/fw.bin", "1.2.31", "2026-01-02", "5", "first note", "FIRMWARE_RELEASE_INFORMATION_END");
            Environment.SetEnvironmentVariable("WELRANIA_FIRMWARE_LIST_URL", server.Url);
            ResetFirmwareList();
            await FirmwareFetcher.Fetch();
            DeviceList.List.Clear();
            var older = (DeviceType.DEVICE_SW_B744_OVERHEADAFT, 1u, (ushort)1, "1.2.21", "AFT-01");
            var latest = (DeviceType.DEVICE_SW_B744, (uint)DeviceType.DEVICE_SW_B744, (ushort)1, "1.2.31", "OVH-02");
            var unnamed = (DeviceType.Cockpit, 1u, (ushort)1, "1.0.01", "CPT-03");

            try
            {
                await DeviceList.DeviceInput(new DeviceUpdate().Input(DeviceUpdateBytes(older, latest, unnamed)));

                Assert.Equal(new[] { "EXTERIOR LIGHTS", "OVERHEAD1" }, DeviceList.List.Select(d => d.Name.SingleLine));
                DeviceItem first = DeviceList.List[0];
                Assert.Equal(new[] { "BEACON", "NAV", "AFT-01", "1.2.21" }, new[] { first.Name.Line1, first.Name.Line2, first.SerialNumberString, first.FirmwareVersion.ToString() });
                Assert.True(first.NewFirmwareAvailable);
                Assert.Contains("first note", first.FirmwareChangelog);
                Assert.False(DeviceList.List[1].NewFirmwareAvailable);

                // The next list drops the device that is gone and keeps the other item.
                await DeviceList.DeviceInput(new DeviceUpdate().Input(DeviceUpdateBytes(older)));
                Assert.Same(first, Assert.Single(DeviceList.List));
            }
            finally
            {
                DeviceList.List.Clear();
                ResetFirmwareList();
            }
        }

        [Fact]
        public void Configuration_ChangeIsSavedLoadedBackAndSentToBridge()
        {
            Modules.Constants.Diectories.RootDirectory = TempDir();
            Configuration.InitializeCurrent();
            using Link link = new Link(string.Empty);

            Configuration.Config.P3D_AutoRestartBridge = true;

            Assert.True(link.WaitFor("recv ToBridge_ConfigurationUpdate autoRestartBridge=1 pmdgDoNotSyncBaroMins=0"), link.Output);
            Assert.Contains("[P3D]" + Environment.NewLine + "AutoRestartBridge=True", File.ReadAllText(Path.Combine(Modules.Constants.Diectories.RootDirectory, "AppConfig.xml")));
            Configuration.InitializeCurrent();
            Assert.True(Configuration.Config.P3D_AutoRestartBridge);
            Assert.False(Configuration.Config.PMDG_DoNotSyncBaroMins);
        }

        [Fact]
        public async Task Configurator_PmdgOnly_BridgeResultFlagsReachTheResult()
        {
            const int xplane11Installed = 1, pmdgModified = 256;
            Modules.Constants.Diectories.RootDirectory = TempDir();
            Configuration.InitializeCurrent();
            using Link link = new Link($"configurator={xplane11Installed | pmdgModified}");
            await link.Comm.Init();
            Assert.True(link.WaitFor("recv ToBridge_Init"), link.Output);
            TaskCompletionSource<RunConfiguratorResult.ResultCode> result = new TaskCompletionSource<RunConfiguratorResult.ResultCode>();
            UdpCommunication.OnRunConfiguratorResult = r => { result.TrySetResult(r.Code); return Task.CompletedTask; };

            try
            {
                await new Configurator().Run(pmdgOnly: true);

                Assert.True(await Task.WhenAny(result.Task, Task.Delay(5000)) == result.Task, link.Output);
                Assert.Equal(RunConfiguratorResult.ResultCode.PMDGSuccess, await result.Task);
                Assert.Contains("recv ToBridge_RunConfigurator pmdgOnly=True", link.Output);
            }
            finally
            {
                UdpCommunication.OnRunConfiguratorResult = null;
            }
        }

        [Fact]
        public void SelfInstall_ExtractsRuntimeFilesIntoTheFirstWritableFolder()
        {
            string data = TempDir();
            string previous = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            try
            {
                Installer installer = new Installer();
                string dir = Path.Combine(data, "WelraNia");
                Assert.Equal(dir, Installer.InstallDir);
                Assert.False(installer.CheckInstall(dir));

                installer.Install();

                Assert.True(installer.CheckInstall(dir));
                Assert.True(new FileInfo(Path.Combine(dir, "WelraNia.Bridge.x64.exe")).Length > 0);
                Assert.True(File.Exists(Path.Combine(dir, "WelraNia.exe")));
                Assert.False(System.IO.Directory.Exists(Path.Combine(dir, "temp")));
                Assert.False(File.Exists(Path.Combine(dir, "WelraNia.libs.zip")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", previous);
            }
        }

        [Fact]
        public async Task UpdateCheck_ServedText_NewerVersionLineRaisesPrompt_OlderDoesNot()
        {
            using Server server = new Server();
            Environment.SetEnvironmentVariable("WELRANIA_PROGRAM_UPDATE_URL", server.Url);
            string Text(string version) => string.Join("\n", "FIRMWARE_UPDATE_INFORMATION_BEGIN", version,
                "https://www.welrania.example/notes/9.9.9", "https://www.welrania.example/download", "first note", "second note", "FIRMWARE_UPDATE_INFORMATION_END");
            int prompts = 0;
            Updater.OnUpdateAvailable = () => { prompts++; return Task.CompletedTask; };

            try
            {
                server.Body = Text("0.0.1");
                await Updater.RunAsync(false);
                Assert.Equal(0, prompts);

                server.Body = Text("99.0.0");
                await Updater.RunAsync(false);
                Assert.Equal(1, prompts);
                Assert.Equal("99.0.0", Updater.LatestVersion);
                Assert.Equal("https://www.welrania.example/download", Updater.DownloadUrl);
                Assert.Equal("<text>first note</text><text>second note</text>", Updater.Notes);

                server.Body = Text("99.1.0").Replace("\n", "\r\n");
                await Updater.RunAsync(true);
                Assert.Equal(2, prompts);
                Assert.Equal("99.1.0", Updater.LatestVersion);
            }
            finally
            {
                Updater.OnUpdateAvailable = null;
            }
        }
    }
}
