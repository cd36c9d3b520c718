using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.Messages;
using WelraNia.Bridge.Messages.TestMode;
using WelraNia.Common;
using Xunit;

namespace WelraNia.Tests
{
    /// <summary>
    /// The link to the bridge, through UdpCommunication, against the stand-in bridge run in-process.
    /// </summary>
    public class CoreTests : IDisposable
    {
        private const string Data =
            "simconnect=0\nmsfs=1\nplatform=MSFS 2020\naircraft=PMDG 737-800\n" +
            "device=10,1,0,1.0.0,SW0001\n" +
            "dfu=CDU DFU,1,0A1B2C3D4E5F,1-2\n" +
            "input=EFIS0002,1,5,1\ninput=EFIS0002,2,3,-2\nbuttons=CDU0001,10 79\n";

        private string m_Dir;
        private string m_DataFile;
        private readonly StringWriter m_Log = new StringWriter();
        private Task<int> m_Bridge = Task.FromResult(0);
        private int m_GuiPort;
        private int m_BridgePort;
        private UdpCommunication m_Comm;
        private readonly TaskCompletionSource<bool> m_FirstPing = new TaskCompletionSource<bool>();

        public CoreTests()
        {
            MonoWpf.Install();
            Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Start()
        {
            m_Dir = Path.Combine(Path.GetTempPath(), "welrania-core-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(m_Dir);
            m_DataFile = Path.Combine(m_Dir, "bridge-data.txt");
            File.WriteAllText(m_DataFile, Data);
            Modules.Constants.Diectories.RootDirectory = m_Dir;
            Configuration.InitializeCurrent();

            m_GuiPort = FreePort();
            m_BridgePort = FreePort();
            m_Comm = new UdpCommunication(m_GuiPort, m_BridgePort);
            UdpCommunication.OnFirstPing = () =>
            {
                m_FirstPing.TrySetResult(true);
                return Task.CompletedTask;
            };
        }

        /// <summary>
        /// The bridge pings at once, so the callbacks are set before it starts.
        /// </summary>
        private void RunBridge()
        {
            var standIn = new StandInBridge.StandInBridge(m_DataFile, 2, m_Log);
            m_Bridge = Task.Run(() => standIn.Run(new[] { "--gui-port", m_GuiPort.ToString(), "--bridge-port", m_BridgePort.ToString() }));
        }

        public void Dispose()
        {
            UdpCommunication.OnFirstPing = null;
            UdpCommunication.OnStatusUpdate = null;
            UdpCommunication.OnArchChangeRequired = null;
            UdpCommunication.OnTestDeviceInput = null;
            UdpCommunication.OnTestCduButtonChanged = null;
            UdpCommunication.OnFirmwareUpdateInitResult = null;
            UdpCommunication.OnFirmwareUpdateProgressUpdate = null;
            DeviceList.StartupFunc = null;
            DeviceList.List.Clear();
            m_Comm.Stop(true).Wait();
            m_Bridge.Wait(3000);
            m_Comm.Dispose().Wait();
            try { System.IO.Directory.Delete(m_Dir, true); } catch (IOException) { }
        }

        [Fact]
        public async Task FirstPing_SendsInit_StatusAndDeviceListReachTheirCallbacks()
        {
            var status = new TaskCompletionSource<string>();
            var devices = new TaskCompletionSource<int>();
            UdpCommunication.OnFirstPing = () => m_Comm.Init();
            UdpCommunication.OnStatusUpdate = s =>
            {
                status.TrySetResult($"{s.MsfsConnected} {s.SimConnectConnected} {s.SimulationPlatform} / {s.AircraftName}");
                return Task.CompletedTask;
            };
            DeviceList.StartupFunc = () =>
            {
                devices.TrySetResult(DeviceList.List.Count);
                return Task.CompletedTask;
            };
            // A stray two-byte datagram first: the link must go on receiving after it.
            using (UdpClient stray = new UdpClient())
                stray.Send(new byte[2], 2, new IPEndPoint(IPAddress.Loopback, m_GuiPort));
            RunBridge();

            Assert.Equal("True False MSFS 2020 / PMDG 737-800", await Within(status.Task));
            Assert.Equal(1, await Within(devices.Task));
            Assert.Contains("recv ToBridge_Init autoRestartBridge=0 pmdgDoNotSyncBaroMins=0 pmdgRotaryMinsBaro=0 programDirectory=" + App.ProgramDirectory, Log());

            await m_Comm.Stop(true);
            Assert.Equal(0, await Within(m_Bridge));

            // The probe that the app's start uses to choose these ports finds a free one.
            int port = (int)typeof(BridgeProcess).GetMethod("TestPort", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { new Random(), new HashSet<int>() });
            Assert.InRange(port, 10000, 59999);
        }

        [Fact]
        public async Task BridgeAsksForTheOtherBuild_ArchChangeReachesItsCallback()
        {
            File.AppendAllText(m_DataFile, "arch=x86\n");
            var arch = new TaskCompletionSource<ArchChangeTo>();
            UdpCommunication.OnFirstPing = () => m_Comm.Init();
            UdpCommunication.OnArchChangeRequired = change =>
            {
                arch.TrySetResult(change.ChangeTo);
                return Task.CompletedTask;
            };
            RunBridge();
            Assert.Equal(ArchChangeTo.X86, await Within(arch.Task));
        }

        [Fact]
        public async Task GuardedSend_IsDropped_WhenNoPingFor5Seconds()
        {
            RunBridge();
            await Within(m_FirstPing.Task);
            await m_Comm.ConfigurationUpdate(Configuration.Config);
            await Until(() => Count("recv ToBridge_ConfigurationUpdate") == 1);

            File.AppendAllText(m_DataFile, "ping=0\n");
            await Task.Delay(6500);
            await m_Comm.ConfigurationUpdate(Configuration.Config);
            await Task.Delay(500);
            Assert.Equal(1, Count("recv ToBridge_ConfigurationUpdate"));

            File.WriteAllText(m_DataFile, Data);
            await Until(async () =>
            {
                await m_Comm.ConfigurationUpdate(Configuration.Config);
                return Count("recv ToBridge_ConfigurationUpdate") > 1;
            });
        }

        [Fact]
        public async Task TestMode_OutputReachesBridge_AndPanelInputsComeBack()
        {
            var inputs = new List<string>();
            var keys = new TaskCompletionSource<string>();
            UdpCommunication.OnTestDeviceInput += input =>
            {
                lock (inputs)
                    inputs.Add($"{input.Name} {input.Tag} {input.Index} {(input.Tag == DeviceInput.FieldTag.Flag ? input.Flag.Presence.ToString() : input.Short.Value.ToString())}");
                return Task.CompletedTask;
            };
            UdpCommunication.OnTestCduButtonChanged += cdu =>
            {
                keys.TrySetResult(cdu.SerialNumber + " " + string.Join(",", Enumerable.Range(0, 80).Where(n => cdu.ButtonsCurrent[n])));
                return Task.CompletedTask;
            };
            RunBridge();
            await Within(m_FirstPing.Task);

            await m_Comm.TestMode(true);
            Assert.Equal("CDU0001 10,79", await Within(keys.Task));
            await Until(() => { lock (inputs) return inputs.Count == 2; });
            Assert.Equal(new[] { "EFIS0002 Flag 5 Enabled", "EFIS0002 Short 3 -2" }, inputs);
            Assert.Contains("recv ToBridge_TestMode_SetEnabled type=4294967295 subType=4294967295 serial= enabled=True", Log());

            var output = new Cdu_OutputToCdu("CDU0001") { BrightnessScreen = 200 };
            output.Lights[0] = true;
            output.Lights[2] = true;
            await m_Comm.TestMode_Cdu_OutputToCdu(output);
            await Until(() => Log().Contains("recv ToBridge_TestMode_Cdu_OutputToCdu serial=CDU0001 lights=10100 screen=200 backlight=255"));
        }

        [Fact]
        public async Task FirmwareUpdate_InitStartProgressFinalize_RoundTrip()
        {
            string image = Path.Combine(m_Dir, "fw.bin");
            File.WriteAllBytes(image, new byte[1000]);
            var steps = new List<string>();
            var done = new TaskCompletionSource<bool>();
            UdpCommunication.OnFirmwareUpdateInitResult = async step =>
            {
                steps.Add("init " + step);
                if (step == FirmwareUpdateStep.Idle)
                    await m_Comm.FirmwareUpdateStart();
            };
            UdpCommunication.OnFirmwareUpdateProgressUpdate = async progress =>
            {
                steps.Add($"{progress.Label} {progress.Status} {progress.Version.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
                if (progress.Status == FirmwareUpdateStep.Done)
                {
                    await m_Comm.FirmwareUpdateFinalize();
                    done.TrySetResult(true);
                }
            };

            RunBridge();
            await Within(m_FirstPing.Task);
            await m_Comm.FirmwareUpdateInit(new byte[] { 0x0A, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F }, "1-2", image);
            Assert.True(UdpCommunication.FirmwareUpdating);
            await Within(done.Task);

            Assert.Equal(new[]
            {
                "init Idle",
                "0A1B2C3D4E5F Download 0.25", "0A1B2C3D4E5F Download 0.5", "0A1B2C3D4E5F Download 0.75", "0A1B2C3D4E5F Download 1",
                "0A1B2C3D4E5F Verify 1", "0A1B2C3D4E5F Manifest 1", "0A1B2C3D4E5F Done 1",
            }, steps);
            Assert.False(UdpCommunication.FirmwareUpdating);
            await Until(() => Log().Contains("recv ToBridge_FirmwareUpdate_Finalize"));
            Assert.Contains("recv ToBridge_FirmwareUpdate_Init serial=0A1B2C3D4E5F usbPath=1-2 firmware=" + image, Log());
        }

        private string Log()
        {
            lock (m_Log)
                return m_Log.ToString();
        }

        private int Count(string line) => Log().Split('\n').Count(l => l.StartsWith(line));

        private static int FreePort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        private static async Task<T> Within<T>(Task<T> task)
        {
            Assert.Same(task, await Task.WhenAny(task, Task.Delay(5000)));
            return await task;
        }

        private static Task Until(Func<bool> condition) => Until(() => Task.FromResult(condition()));

        private static async Task Until(Func<Task<bool>> condition)
        {
            for (int n = 0; n < 50; n++)
            {
                if (await condition())
                    return;
                await Task.Delay(100);
            }
            Assert.True(await condition());
        }
    }
}
