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
using System.Threading.Tasks;
using ProSimSDK;
using Xunit;

// One class, so the tests run one after another: the relay keeps its state in static fields.
public class RelayJobTests
{
	const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

	static object Get(Type t, string name, object o = null) => t.GetField(name, Any).GetValue(o);
	static void Set(Type t, string name, object v) => t.GetField(name, Any).SetValue(null, v);
	static object Relay(string name) => Get(typeof(ProSimRelay), name);
	static void SetRelay(string name, object v) => Set(typeof(ProSimRelay), name, v);
	static void Call(string name, params object[] args) => typeof(ProSimRelay).GetMethod(name, Any).Invoke(null, args);

	/// <summary>Points the ProSim stand-in at a fresh data-ref file (written only when text is given).</summary>
	static string RefFile(string text = null)
	{
		string path = Path.Combine(Path.GetTempPath(), "b38m-" + Guid.NewGuid().ToString("N") + ".txt");
		if (text != null) File.WriteAllText(path, text);
		Environment.SetEnvironmentVariable("PROSIM_DATAREFS", path);
		return path;
	}

	static void Until(Func<bool> done, int ms = 5000)
	{
		var watch = Stopwatch.StartNew();
		while (!done() && watch.ElapsedMilliseconds < ms) Thread.Sleep(50);
		Assert.True(done());
	}

	sealed class Run : IDisposable
	{
		internal readonly List<byte[]> Frames = new List<byte[]>();
		internal int Published;
		internal readonly ProSimConnector Channel;
		internal Run(Action publish = null)
		{
			Channel = new ProSimConnector("127.0.0.1", (b, n) => { lock (Frames) Frames.Add(b.Take(n).ToArray()); },
				() => { Published++; publish?.Invoke(); });
		}
		internal int Count { get { lock (Frames) return Frames.Count; } }
		internal byte[] Last { get { lock (Frames) return Frames.Last(); } }
		public void Dispose()
		{
			Channel.IsEnabled = false;
			((ProSimConnect)Get(typeof(ProSimConnector), "connection", Channel)).Close();
		}
	}

	static byte[] Frame(ulong tick) => new byte[] { 3 }.Concat(BitConverter.GetBytes(tick)).ToArray();

	[Fact]
	public void Job1_CommandLineSetsTheValuesAndOnlyB38MGetsAStartedChannel()
	{
		RefFile("aircraft.tick=(ulong)1\n");
		string gone = int.MaxValue.ToString(); // no such process: the watch returns at once
		Call("Main", (object)new[] { "-MappedFile", "sim-host", "-RelayPort", "40999", "-AircraftType", "B738", "-AppPID", gone });
		Assert.Equal("sim-host", Relay("MappedFileName"));
		Assert.Equal((ushort)40999, Relay("RelayPort"));
		Assert.Equal(int.MaxValue, Relay("AppPID"));
		Assert.Null(Relay("Receiver"));
		Assert.False((bool)Relay("Running")); // Main ran the parent-process watch

		// A bad value is swallowed and leaves the value before it.
		Call("Main", (object)new[] { "-RelayPort", "oops", "-AircraftType", "B38M", "-AppPID", gone });
		Assert.Equal((ushort)40999, Relay("RelayPort"));
		var channel = Assert.IsType<ProSimConnector>(Relay("Receiver"));
		var connection = (ProSimConnect)Get(typeof(ProSimConnector), "connection", channel);
		Until(() => connection.IsConnected); // Main started the channel
		channel.IsEnabled = false;
		connection.Close();
	}

	[Fact]
	public async Task Job2_ConnectRetriesUntilProSimAnswersThenBindsTheTick()
	{
		string file = RefFile();
		using (var run = new Run())
		{
			Task start = Task.Run(() => run.Channel.Dispatch());
			Thread.Sleep(1500);
			Assert.False(start.IsCompleted);
			File.WriteAllText(file, "aircraft.tick=(ulong)12\nother.ref=1\n");
			Assert.Same(start, await Task.WhenAny(start, Task.Delay(3000)));
			var reader = (AircraftTickReader)Get(typeof(ProSimConnector), "tickReader");
			Assert.True(reader.TickData.IsSubscribed);
			Assert.Equal(12UL, reader.TickData.UlongValue);
		}
	}

	[Fact]
	public void Job3_EachTickUpdateSendsTheNineByteFrame()
	{
		string file = RefFile("aircraft.tick=(ulong)12\n");
		using (var run = new Run())
		{
			run.Channel.Dispatch();
			Until(() => run.Count == 1);
			Assert.Equal(Frame(12), run.Last);
			File.WriteAllText(file, "aircraft.tick=(ulong)13\n");
			Until(() => run.Count == 2);
			Assert.Equal(Frame(13), run.Last);
		}
	}

	[Fact]
	public void Job4_EachReceivedDatagramGoesToThePayloadReader()
	{
		RefFile();
		SetRelay("Running", true);
		Call("PrepareSocket");
		var reader = new RecordingPayloadReader();
		SetRelay("Receiver", new ProSimConnector("127.0.0.1", (b, n) => { }, () => { }));
		Set(typeof(ProSimConnector), "payloadReader", reader);
		int port = ((IPEndPoint)((Socket)Relay("SocketUDP")).LocalEndPoint).Port;
		using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
		{
			peer.Send(new byte[] { 7, 8 }, 2, new IPEndPoint(IPAddress.Loopback, port));
			peer.Send(new byte[] { 7 }, 1, new IPEndPoint(IPAddress.Loopback, port));
			Until(() => reader.Read.Count == 1);
		}
		// Only a datagram of the reader's length (1 byte here) reaches it.
		Thread.Sleep(300);
		Assert.Equal(new byte[] { 7 }, reader.Read.Single());
		SetRelay("Receiver", null);
	}

	class RecordingPayloadReader : EmptyPayloadReader
	{
		internal readonly List<byte[]> Read = new List<byte[]>();
		internal override int ReadHeader(byte[] buffer)
		{
			Read.Add(buffer.Take(PayloadLength).ToArray());
			return 0;
		}
	}

	[Fact]
	public void Job5_FirstFullSyncPublishesTheBoundPortOnce()
	{
		SetRelay("Running", true);
		Call("PrepareSocket");
		Call("PublishLocalPort"); // no segment: ignored
		string file = RefFile("aircraft.tick=(ulong)5\n");
		using (var map = MemoryMappedFile.CreateNew("RelayPortMap", 2))
		using (var view = map.CreateViewAccessor(0, 2))
		using (var run = new Run(() => Call("PublishLocalPort")))
		{
			run.Channel.Dispatch();
			Until(() => run.Count == 1);
			File.WriteAllText(file, "aircraft.tick=(ulong)6\n");
			Until(() => run.Count == 2);
			Assert.Equal(1, run.Published);
			Assert.Equal(((IPEndPoint)((Socket)Relay("SocketUDP")).LocalEndPoint).Port, view.ReadUInt16(0));
		}
	}

	[Fact]
	public void Job6_ReconnectsAfterProSimGoesAway()
	{
		string file = RefFile("aircraft.tick=(ulong)1\n");
		using (var run = new Run())
		{
			run.Channel.Dispatch();
			Until(() => run.Count == 1);
			File.Delete(file);
			Thread.Sleep(2500);
			File.WriteAllText(file, "aircraft.tick=(ulong)20\n");
			Until(() => run.Count == 2);
			Assert.Equal(Frame(20), run.Last);
			Assert.Equal(2, run.Published);
		}
	}

	[Fact]
	public async Task Job6_WatchReturnsWhenTheParentProcessEnds()
	{
		using (var parent = Process.Start(new ProcessStartInfo("sleep", "1") { UseShellExecute = false }))
		{
			SetRelay("Running", true);
			SetRelay("AppPID", parent.Id);
			Task watch = Task.Run(() => Call("Check"));
			Assert.NotSame(watch, await Task.WhenAny(watch, Task.Delay(300)));
			Assert.Same(watch, await Task.WhenAny(watch, Task.Delay(5000)));
			Assert.True(parent.HasExited);
		}
	}
}
