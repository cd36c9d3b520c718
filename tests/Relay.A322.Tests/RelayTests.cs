using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using ProSimSDK;
using WelraNia.Relay.ProSim;
using Xunit;

// One class, so the tests run one after another: the relay and the stand-in keep state in statics and
// in the PROSIM_DATAREFS variable.
public class RelayTests
{
	const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
	static readonly string Sample = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datarefs.A322.txt"));

	static object Get(Type t, string name, object o = null) => t.GetField(name, Any).GetValue(o);
	static object Bridge(string name) => Get(typeof(SimulatorBridge), name);
	static void CallBridge(string name, params object[] args) => typeof(SimulatorBridge).GetMethod(name, Any).Invoke(null, args);

	/// <summary>Writes the data-ref file in one step (the stand-in re-reads it once a second).</summary>
	static void Write(string path, string text)
	{
		File.WriteAllText(path + ".new", text);
		if (File.Exists(path)) File.Replace(path + ".new", path, null); else File.Move(path + ".new", path);
	}

	static string RefFile(string text)
	{
		string path = Path.Combine(Path.GetTempPath(), "a322-" + Guid.NewGuid().ToString("N") + ".txt");
		Write(path, text);
		Environment.SetEnvironmentVariable("PROSIM_DATAREFS", path);
		return path;
	}

	static bool Until(Func<bool> done, int ms = 6000)
	{
		var watch = Stopwatch.StartNew();
		while (!done() && watch.ElapsedMilliseconds < ms) Thread.Sleep(50);
		return done();
	}

	/// <summary>A relay client on the stand-in, collecting what it hands to the socket.</summary>
	sealed class Run : IDisposable
	{
		internal readonly List<byte[]> Frames = new List<byte[]>();
		internal int Finished;
		internal readonly string Path;
		internal readonly ProSimDataRefClient Client;
		internal readonly ProSimConnect Connection;
		int tick;

		internal Run(string text)
		{
			Path = RefFile(text);
			Client = new ProSimDataRefClient("localhost", (b, n) => { lock (Frames) Frames.Add(b.Take(n).ToArray()); }, () => Finished++);
			Connection = (ProSimConnect)Get(typeof(ProSimDataRefClient), "_proSimConnect", Client);
			Client.Execute();
			Assert.True(Until(() => Connection.IsConnected));
		}

		internal List<byte[]> Mains { get { lock (Frames) return Frames.Where(f => f.Length == 160).ToList(); } }

		/// <summary>Waits for a main frame, moving the simulator timer on as a running simulator does.</summary>
		internal bool WaitMain(int ms = 6000) => Until(() => { Tick(); return Mains.Count > 0; }, ms);

		internal void Tick()
		{
			if (++tick % 20 == 0 && File.Exists(Path))
				Write(Path, Regex.Replace(File.ReadAllText(Path), "aircraftSystems=.*", "aircraftSystems=12." + (tick % 40 == 0 ? "95" : "9")));
		}

		public void Dispose()
		{
			Client.IsActive = false;
			Connection.Close();
			File.Delete(Path);
		}
	}

	static byte[] PanelFrame()
	{
		var frame = new List<byte>();
		foreach (int v in new[] { 1, -1, 5, 2, 3, 265, 1, -2, 1200, 0 }) frame.AddRange(BitConverter.GetBytes(v));
		var switches = new byte[184];
		switches[0] = 1;      // S_FCU_EFIS1_FD
		switches[183] = 1;    // S_CDU2_KEY_CLEAR
		frame.AddRange(switches);
		frame.AddRange(new byte[4]);
		return frame.ToArray();
	}

	/// <summary>User plus system CPU time of a process, in clock ticks (1/100 s), from /proc (Mono reports none for other processes).</summary>
	static long CpuTicks(int pid)
	{
		string[] fields = File.ReadAllText("/proc/" + pid + "/stat").Split(')')[1].Split(' ');
		return long.Parse(fields[12]) + long.Parse(fields[13]);
	}

	[Fact]
	public void Job1_FlagsSetPidHostPortAndType_BadValuesAndUnknownFlagsAreIgnored()
	{
		CallBridge("ParseCommandLine", (object)new[] { "--Verbose", "--WelraNiaPID", "42", "--RelayPipeName", "simhost", "--RelayPort", "47001", "--AircraftType", "A322" });
		Assert.Equal(42, Bridge("cSPid"));
		Assert.Equal("simhost", Bridge("relayMemoryName"));
		Assert.Equal((ushort)47001, Bridge("srcPort"));
		Assert.Equal(ProSimAircraftType.A322, Bridge("aircraftT"));

		CallBridge("ParseCommandLine", (object)new[] { "--RelayPort", "70000", "--AircraftType", "Concorde", "--WelraNiaPID" });
		Assert.Equal((ushort)47001, Bridge("srcPort"));
		Assert.Equal(ProSimAircraftType.A322, Bridge("aircraftT"));
		Assert.Equal(42, Bridge("cSPid"));
	}

	[Fact]
	public void Job2_DataRefValuesGoOutAsMainAndMcduFrames_ThenTheFinishCallback()
	{
		using (var run = new Run(Sample))
		{
			Assert.True(run.WaitMain());
			Assert.True(Until(() => run.Finished > 0));
			byte[] main = run.Mains[0];
			Assert.Equal(12UL, BitConverter.ToUInt64(main, 0));
			Assert.Equal(29.92, BitConverter.ToDouble(main, 8));
			Assert.Equal(250.0, BitConverter.ToDouble(main, 40));
			Assert.Equal(-700, BitConverter.ToInt32(main, 84));
			Assert.Equal(70, BitConverter.ToInt16(main, 88));
			Assert.Equal(new byte[] { 2, 1, 0 }, main.Skip(92).Take(3));
			Assert.Equal(0, main[140 + 13]); // CB_X06_TEST_BOARD_SPLY = 0 is sent as false
			Assert.Equal(1, main[159]);

			byte[][] texts;
			lock (run.Frames) texts = run.Frames.Where(f => f.Length != 160).ToArray();
			byte[] mcdu1 = texts.First(f => f[0] == 1), mcdu2 = texts.First(f => f[0] == 2);
			Assert.Equal(12, BitConverter.ToUInt16(mcdu1, 2));
			Assert.Equal("FLT PLN A322", Encoding.ASCII.GetString(mcdu1, 4, 12));
			Assert.Equal(4, mcdu1.Last());
			Assert.Equal("INIT", Encoding.ASCII.GetString(mcdu2, 4, 4));
			Assert.Equal(5, mcdu2.Last());
		}
	}

	[Fact]
	public void Job3_APanelFrameOfTheRightLengthIsWrittenToTheDataRefs_OtherLengthsAreDropped()
	{
		using (var run = new Run(Sample))
		{
			Assert.True(run.WaitMain());
			var output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			int shortResult, result;
			try
			{
				byte[] frame = PanelFrame();
				shortResult = run.Client.Process(frame, frame.Length - 1);
				Assert.Equal("", output.ToString());
				result = run.Client.Process(frame, frame.Length);
			}
			finally
			{
				Console.SetOut(console);
			}
			Assert.Equal(0, shortResult);
			Assert.Equal(224 + 3, result);
			string[] lines = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(191, lines.Length); // 192 refs; the VS analog's flag is 0
			Assert.Contains("system.encoders.E_FCU_ALTITUDE=5", lines);
			Assert.Contains("system.analog.A_FCU_SPEED=265", lines);
			Assert.Contains("system.switches.S_FCU_EFIS1_FD=1", lines);
			Assert.Contains("system.switches.S_CDU2_KEY_CLEAR=1", lines);
			Assert.DoesNotContain(lines, l => l.StartsWith("system.analog.A_FCU_VS="));
		}
	}

	[Fact]
	public void Job4_TheBoundPortIsPublishedInTheSegment_AMissingSegmentIsIgnored()
	{
		CallBridge("MsgReceiversOpen");
		int port = ((IPEndPoint)((Socket)Bridge("socketClient")).LocalEndPoint).Port;
		using (var map = MemoryMappedFile.CreateNew("A322Relay", 2))
		using (var view = map.CreateViewAccessor(0, 2))
		{
			CallBridge("FillMemoryMap");
			Assert.Equal(port, view.ReadUInt16(0));
		}
		CallBridge("FillMemoryMap");
	}

	[Fact]
	public void Job5_ReconnectsAfterProSimGoesAway_AndSendsOnlyOnceEveryRequiredRefIsThere()
	{
		using (var run = new Run(Sample.Replace("system.numerical.N_FCU_SPEED=250.0\n", "")))
		{
			Assert.False(run.WaitMain(3000));
			File.Delete(run.Path);
			Assert.True(Until(() => !run.Connection.IsConnected));
			object before = Get(typeof(ProSimDataRefClient), "_dataRef");
			Write(run.Path, Sample);
			Assert.True(run.WaitMain());
			Assert.NotSame(before, Get(typeof(ProSimDataRefClient), "_dataRef"));
		}
	}

	[Fact]
	public void Job5_TheRelayStartedWithProSimUpSendsFrames_IdlesQuietly_AndEndsWhenItsParentProcessEnds()
	{
		string path = RefFile(Sample);
		using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
		using (var parent = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false }))
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelraNia.Relay.ProSim.A322.exe");
			var info = new ProcessStartInfo("mono", "\"" + exe + "\" --WelraNiaPID " + parent.Id + " --RelayPipeName localhost --RelayPort "
				+ ((IPEndPoint)peer.Client.LocalEndPoint).Port + " --AircraftType A322") { UseShellExecute = false, RedirectStandardOutput = true };
			using (var relay = Process.Start(info))
			{
				relay.OutputDataReceived += (s, e) => { };
				relay.BeginOutputReadLine();
				peer.Client.ReceiveTimeout = 6000;
				IPEndPoint from = null;
				Assert.Equal(160, peer.Receive(ref from).Length);  // the first frame pass finds the socket open
				long cpu = CpuTicks(relay.Id);
				Thread.Sleep(2000);
				Assert.True(CpuTicks(relay.Id) - cpu < 60);  // the parent watch pauses
				Assert.False(relay.HasExited);
				parent.Kill();
				Assert.True(relay.WaitForExit(5000));
				Assert.Equal(0, relay.ExitCode);
			}
		}
		File.Delete(path);
	}
}
