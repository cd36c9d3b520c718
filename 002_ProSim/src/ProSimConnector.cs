/*
 * Relays datagrams between a stream sink and a UDP socket on the loopback address. Run builds the
 * sink only for the B38M aircraft type and gives it Send and PublishPort as callbacks. The loop
 * built in OpenSocket passes each non-empty receive to the sink while running is true.
 * WatchProcess polls the process given by id, and clearing running also ends the receive loop.
 */
using System;
using WelraNia.Relay.ProSim;
using ProSimSDK;

internal class ProSimConnector
{
	private static int processId;

	private static string channelName;

	private static ushort port;

	private static StreamSinkBase streamSink;

	private static System.Net.Sockets.Socket socket;

	private static System.Net.IPEndPoint endPoint;

	private static readonly object sendLock;

	private static ProSimAircraftType aircraftType;

	private static bool running;

	private static void Run(string[] args)
	{
		ai.ls(args);
		aj.lt();
		// Any other type leaves streamSink null, including the default None or a value that did
		// not parse, and the receive loop checks for null.
		if (aircraftType != ProSimAircraftType.B38M)
		{
			return;
		}
		streamSink = (StreamSinkBase)ak.lu(channelName, new System.Action<byte[], int>(Send), new System.Action(PublishPort));
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static void ParseArguments(string[] args)
	{
		for (int index = 0; index < args.Length; index++)
		{
			string argument = args[index];
			if (ConnectionLog.lw(argument, Module1.fc<string>(-797888634)))
			{
				an.ly(args, index, value => channelName = value);
			}
			else if (ConnectionLog.lw(argument, Module1.fi<string>(-2018801441)))
			{
				an.ly(args, index, value => port = bm.ob(value));
			}
			else if (ConnectionLog.lw(argument, Module1.ey<string>(-186905066)))
			{
				an.ly(args, index, value =>
				{
					// A value that does not parse leaves aircraftType at its previous value.
					if (Enum.TryParse(value, out ProSimAircraftType type))
					{
						aircraftType = type;
					}
				});
			}
			else if (ConnectionLog.lw(argument, Module1.fg<string>(-992001216)))
			{
				an.ly(args, index, value => processId = bn.oc(value));
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static void OpenSocket()
	{
		endPoint = (System.Net.IPEndPoint)ap.ma(System.Net.IPAddress.Loopback, port);
		socket = (System.Net.Sockets.Socket)ar.mc(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, (System.Net.Sockets.ProtocolType)Module1.es<int>(-429689788));
		ConnectionEventHooks.md(socket, ap.ma(System.Net.IPAddress.Loopback, 0));
		RegistrationHub.mj(socket, Module1.fi<int>(1202424023));
		av.mn(() =>
		{
			byte[] buffer = new byte[Module1.eu<int>(-43)];
			while (running)
			{
				// This is reset on every pass, so a receive that throws counts as zero bytes and
				// the stale buffer is not passed on.
				int received = 0;
				try
				{
					received = DataRefIO.od(socket, buffer);
				}
				catch
				{
				}
				if (received > 0 && streamSink != null)
				{
					bp.og(streamSink, buffer, received);
				}
			}
		});
	}

	private static void Send(byte[] data, int length)
	{
		object syncRoot = sendLock;
		bool lockTaken = false;
		try
		{
			// lockTaken uses the enter-with-flag pattern, so the finally block releases only a
			// lock that was actually taken. Send errors are swallowed, which drops that datagram.
			aw.mo(syncRoot, ref lockTaken);
			try
			{
				ay.mq(socket, data, length, System.Net.Sockets.SocketFlags.None, endPoint);
			}
			catch
			{
			}
		}
		finally
		{
			if (lockTaken)
			{
				DataRefSubscriber.mr(syncRoot);
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static void PublishPort()
	{
		// Nothing is written unless the socket's local endpoint is an IPEndPoint.
		if (!(DataRefAccessors.na(socket) is System.Net.IPEndPoint localEndPoint))
		{
			return;
		}
		try
		{
			object mappedFile = bd.nh(Module1.fc<string>(206953861), System.IO.MemoryMappedFiles.MemoryMappedFileRights.ReadWrite);
			// The view covers 2 bytes from offset 0, which is exactly the size of the ushort port
			// written below.
			object accessor = bf.nk(mappedFile, 0L, 2L);
			ushort localPort = (ushort)HandleMetrics.kr(localEndPoint);
			bg.nm(accessor, 0L, localPort);
			DataRefSubscriber.mx(accessor);
			DataRefSubscriber.my(mappedFile);
		}
		catch (System.IO.FileNotFoundException)
		{
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static void WatchProcess()
	{
		System.Diagnostics.Process process = null;
		try
		{
			if (processId != 0)
			{
				process = (System.Diagnostics.Process)bi.no(processId);
			}
		}
		catch (ArgumentException)
		{
			// Clearing running here also stops the receive loop.
			running = false;
			return;
		}
		while (running)
		{
			// The method returns as soon as the check on the process passes. With no process, it
			// only waits out each delay until running becomes false.
			if (process != null && StatePredicates.np(process))
			{
				return;
			}
			DiagnosticLog.nu(Module1.fe<int>(1562352667));
		}
	}

	private static void ApplyNextArgument(string[] args, int index, System.Action<string> handler)
	{
		int next = index + 1;
		// A trailing option with no value is ignored. An exception from the handler is swallowed,
		// so the field keeps its default.
		if (next >= args.Length)
		{
			return;
		}
		string value = args[next];
		try
		{
			handler(value);
		}
		catch
		{
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static ProSimConnector()
	{
		// These defaults apply when an option is absent, and with aircraftType None, Run returns
		// before building the sink.
		processId = -1;
		channelName = Module1.ew<string>(-1923671174);
		port = (ushort)Module1.ey<int>(-1260646796);
		sendLock = ObjectFactories.nv();
		aircraftType = ProSimAircraftType.None;
		running = true;
	}
}
