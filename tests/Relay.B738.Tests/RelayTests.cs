using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using WelraNia.Relay.ProSim;
using Xunit;

// One test per job of the B738 relay, through its own classes, against the ProSim stand-in
// (data refs from datarefs.txt, named by PROSIM_DATAREFS).
public class RelayTests
{
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
    private static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(RelayTests).Assembly.CodeBase).LocalPath);
    private static readonly string DataRefs = Path.Combine(Bin, "datarefs.txt");

    static RelayTests() => Environment.SetEnvironmentVariable("PROSIM_DATAREFS", DataRefs);

    private static object Call(Type type, string method, object target = null, params object[] args) =>
        type.GetMethod(method, Private).Invoke(target, args);

    private static object Field(Type type, string name, object target = null) => type.GetField(name, Private).GetValue(target);

    /// <summary>Starts the client's first connect (on a task) and waits until OnConnected has bound the models.</summary>
    private static void Connect(ProSimDataRefClient client)
    {
        client.Initialize();
        var watch = Stopwatch.StartNew();
        while (!(bool)Field(typeof(CallbackStreamBase), "isEnabled", client) && watch.ElapsedMilliseconds < 5000) Thread.Sleep(20);
    }

    /// <summary>User plus system CPU time of a process, in clock ticks (1/100 s), from /proc (Mono reports none for other processes).</summary>
    private static long CpuTicks(int pid)
    {
        string[] fields = File.ReadAllText("/proc/" + pid + "/stat").Split(')')[1].Split(' ');
        return long.Parse(fields[12]) + long.Parse(fields[13]);
    }

    [Fact]
    public void CommandLine_EachOptionTakesTheNextArgument()
    {
        // The trailing "-port" has no value and is ignored; the unparsable pid keeps the one before.
        Call(typeof(SimulatorBridge), "ParseArguments", null, (object)new[] { "-channel", "sim", "-port", "49999", "-pid", "42", "-aircraft", "B738", "-pid", "x", "-port" });

        Assert.Equal("sim", Field(typeof(SimulatorBridge), "channelName"));
        Assert.Equal((ushort)49999, Field(typeof(SimulatorBridge), "port"));
        Assert.Equal(ProSimAircraftType.B738, Field(typeof(SimulatorBridge), "aircraftType"));
        Assert.Equal(42, Field(typeof(SimulatorBridge), "parentProcessId"));
    }

    [Fact]
    public void DataRefValues_GoOutAsMainFrame_OnceReady_AndScreenRecordsWhenFlagged()
    {
        var frames = new List<byte[]>();
        int ready = 0;
        var client = new ProSimDataRefClient("127.0.0.1", (b, n) => { lock (frames) frames.Add(b.Take(n).ToArray()); }, () => ready++);

        Call(typeof(ProSimDataRefClient), "OnData", client);      // before the connection: ignored
        Assert.Empty(frames);
        Connect(client);
        Call(typeof(ProSimDataRefClient), "OnData", client);
        var panel = (CockpitPanelState)Field(typeof(ProSimDataRefClient), "_cockpitPanel");
        panel.StatusFlagC = panel.StatusFlagE = true;
        Call(typeof(ProSimDataRefClient), "OnData", client);

        Assert.Equal(1, ready);
        byte[] main;
        lock (frames) main = frames.First(f => f[0] == 5);
        Assert.Equal(119, main.Length);
        Assert.Equal(1234UL, BitConverter.ToUInt64(main, 1));       // timer 1234.75, fraction dropped
        Assert.Equal(250.0, BitConverter.ToDouble(main, 17));       // N_MCP_SPEED
        Assert.Equal(-3, BitConverter.ToInt32(main, 77));           // V_MCP_VS
        lock (frames) Assert.Contains(frames, f => f[0] == 6 && BitConverter.ToUInt16(f, 1) == 1 && System.Text.Encoding.ASCII.GetString(f, 5, f.Length - 5) == "CDU1 INIT REF");
        lock (frames) Assert.Contains(frames, f => f[0] == 7 && BitConverter.ToUInt16(f, 1) == 2 && System.Text.Encoding.ASCII.GetString(f, 5, f.Length - 5) == "CDU2 LEGS");
    }

    [Fact]
    public void PanelFrame_OfTheRecordLength_IsWrittenToItsDataRefs()
    {
        var client = new ProSimDataRefClient("127.0.0.1", (b, n) => { }, () => { });
        Connect(client);
        var frame = new byte[881];
        BitConverter.GetBytes(265).CopyTo(frame, 0);                 // V_MCP_SPEED, flag 1
        BitConverter.GetBytes(1).CopyTo(frame, 4);
        BitConverter.GetBytes(-1200).CopyTo(frame, 8);               // V_MCP_VS, flag 1
        BitConverter.GetBytes(1).CopyTo(frame, 12);
        BitConverter.GetBytes(1).CopyTo(frame, 8 + 50 * 4);          // S_MCP_N1 (value 50, after the two analog flags)
        BitConverter.GetBytes(-2).CopyTo(frame, 8 + 44 * 4);         // E_MCP_COURSE1
        var console = Console.Out;
        var written = new StringWriter();
        Console.SetOut(written);
        int shortFrame, fullFrame;
        try
        {
            shortFrame = client.ProcessBuffer(frame, 880);
            Assert.Equal("", written.ToString());
            fullFrame = client.ProcessBuffer(frame, 881);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal(0, shortFrame);
        Assert.Equal(881, fullFrame);
        var lines = written.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(218, lines.Length);                             // the analogs are bound in both models
        Assert.Contains("system.analog.V_MCP_SPEED=265", lines);
        Assert.Contains("system.analog.V_MCP_VS=-1200", lines);
        Assert.Contains("system.switches.S_MCP_N1=1", lines);
        Assert.Contains("system.encoders.E_MCP_COURSE1=-2", lines);
        Assert.Contains("system.switches.S_CDU2_KEY_Z=0", lines);
    }

    [Fact]
    public void OwnPort_IsPublishedInTheNamedSegment()
    {
        using (var segment = MemoryMappedFile.CreateNew("PSXGAUGELMI", 2))
        {
            Call(typeof(SimulatorBridge), "OpenSocket");
            Call(typeof(SimulatorBridge), "PublishLocalPort");
            var socket = (Socket)Field(typeof(SimulatorBridge), "socket");
            using (var view = segment.CreateViewAccessor(0, 2))
            {
                Assert.Equal(((IPEndPoint)socket.LocalEndPoint).Port, view.ReadUInt16(0));
            }
        }
        Call(typeof(SimulatorBridge), "PublishLocalPort");            // a missing segment is ignored
    }

    [Fact]
    public void Relay_ReconnectsAfterProSimGoesAway_AndEndsWithItsParent()
    {
        string file = Path.GetTempFileName();
        File.Copy(DataRefs, file, true);
        using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        using (var parent = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false }))
        {
            var info = new ProcessStartInfo("mono", $"\"{Path.Combine(Bin, "WelraNia.Relay.ProSim.B738.exe")}\" -channel 127.0.0.1 -port {((IPEndPoint)peer.Client.LocalEndPoint).Port} -aircraft B738 -pid {parent.Id}")
            { UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["PROSIM_DATAREFS"] = file;
            peer.Client.ReceiveTimeout = 5000;
            using (var relay = Process.Start(info))
            {
                relay.OutputDataReceived += (s, e) => { };
                relay.BeginOutputReadLine();
                IPEndPoint from = null;
                Assert.Equal(119, peer.Receive(ref from).Length);
                File.Move(file, file + ".away");
                Thread.Sleep(1000);
                long cpu = CpuTicks(relay.Id);
                Thread.Sleep(2000);
                Assert.True(CpuTicks(relay.Id) - cpu < 60);  // the retries pause
                while (peer.Available > 0) peer.Receive(ref from);
                File.Move(file + ".away", file);
                Assert.Equal(119, peer.Receive(ref from).Length);  // frames again after the reconnect
                parent.Kill();
                Assert.True(relay.WaitForExit(5000));
                Assert.Equal(0, relay.ExitCode);
            }
        }
        File.Delete(file);
    }

    [Fact]
    public void Relay_StartedBeforeProSim_StillEndsWithItsParent()
    {
        using (var parent = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false }))
        {
            var info = new ProcessStartInfo("mono", $"\"{Path.Combine(Bin, "WelraNia.Relay.ProSim.B738.exe")}\" -channel 127.0.0.1 -port 9 -aircraft B738 -pid {parent.Id}")
            { UseShellExecute = false };
            info.EnvironmentVariables["PROSIM_DATAREFS"] = Path.Combine(Bin, "no-such-datarefs.txt");
            using (var relay = Process.Start(info))
            {
                Assert.False(relay.WaitForExit(2000));
                parent.Kill();
                Assert.True(relay.WaitForExit(5000));
                Assert.Equal(0, relay.ExitCode);
            }
        }
    }
}
