/*
 * Relays bytes between a shared-memory callback stream and a UDP socket on the loopback interface,
 * and wraps ProSim data references in typed bindings whose names and sizes come from property
 * attributes. Main reads command-line options and opens the socket with a background receive loop.
 * Only for the B738 aircraft type does it start the stream and then block while watching a parent
 * process. Datagrams from the socket go into the stream, and stream data goes out as datagrams to
 * the configured port. On connection, the socket's OS-chosen local port is written into a two-byte
 * shared memory region.
 */
using WelraNia.Relay.ProSim;
using ProSimSDK;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

internal class RelayProgram
{
	private static int processId;

	private static string memoryName;

	private static ushort port;

	private static CallbackStreamBase stream;

	private static Socket socket;

	private static IPEndPoint endPoint;

	private static readonly object sync;

	private static ProSimAircraftType aircraftType;

	/// <summary>
	/// Shared by the receive loop and the watcher; it is cleared only when the parent process
	/// lookup fails, which also ends ReceiveLoop at its next check.
	/// </summary>
	private static bool running;

	[MethodImpl(MethodImplOptions.NoInlining)]
	static RelayProgram()
	{
		// -1 stays in place unless an argument sets it, and GetProcessById(-1) throws, so a
		// missing process id stops the relay at once.
		processId = -1;
		aircraftType = ProSimAircraftType.None;
		sync = new object();
		running = true;
		memoryName = Module1.fe<string>(-1712532938);
		port = (ushort)Module1.fg<int>(152943757);
	}

	private static void Main(string[] args)
	{
		ParseArguments(args);
		InitializeSocket();
		// For any other type Main returns here; the receive loop runs on a thread-pool thread,
		// which is a background thread and does not keep the process alive.
		if (aircraftType != ProSimAircraftType.B738)
		{
			return;
		}
		// Created after the socket is bound, so OnConnected can read its local port.
		stream = CallbackStreamBase.Create(memoryName, new Action<byte[], int>(OnDataReceived), new Action(OnConnected));
		stream.Start();
		// Blocks Main; once it returns, the process ends.
		WatchParentProcess();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void ParseArguments(string[] args)
	{
		// The loop does not skip a consumed value, so each value is also tested as a flag. A
		// missing or unparsable value leaves the earlier setting in place.
		for (int i = 0; i < args.Length; i++)
		{
			string argument = args[i];
			if (string.Equals(argument, Module1.fa<string>(-1947454651), StringComparison.OrdinalIgnoreCase))
			{
				ApplyNextArgument(args, i, value => memoryName = value);
			}
			else if (string.Equals(argument, Module1.fa<string>(-1947454627), StringComparison.OrdinalIgnoreCase))
			{
				ApplyNextArgument(args, i, value => port = ushort.Parse(value));
			}
			else if (string.Equals(argument, Module1.fm<string>(-1716022042), StringComparison.OrdinalIgnoreCase))
			{
				ApplyNextArgument(args, i, value =>
				{
					ProSimAircraftType type;
					// An unrecognised name leaves the type at None, so Main returns without
					// starting the stream.
					if (Enum.TryParse<ProSimAircraftType>(value, out type))
					{
						aircraftType = type;
					}
				});
			}
			else if (string.Equals(argument, Module1.fs<string>(-864158592), StringComparison.OrdinalIgnoreCase))
			{
				ApplyNextArgument(args, i, value => processId = int.Parse(value));
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void InitializeSocket()
	{
		// Destination of every outgoing datagram; the socket itself binds to port 0 so the OS
		// picks its local port.
		endPoint = new IPEndPoint(IPAddress.Loopback, port);
		socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, (ProtocolType)Module1.fg<int>(-652540025));
		socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
		// The timeout makes Receive throw periodically, leaving count at 0, so the loop can
		// re-check running.
		socket.ReceiveTimeout = Module1.fs<int>(790829230);
		Task.Run(new Action(ReceiveLoop));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void ReceiveLoop()
	{
		byte[] buffer = new byte[Module1.fc<int>(-1994759335)];
		while (running)
		{
			int count = 0;
			try
			{
				count = socket.Receive(buffer);
			}
			catch
			{
			}
			if (count <= 0)
			{
				continue;
			}
			// Datagrams that arrive before the stream exists are dropped.
			if (stream != null)
			{
				stream.Send(buffer, count);
			}
		}
	}

	private static void OnDataReceived(byte[] data, int count)
	{
		// Serialises sends from stream callbacks; a failed send loses only that packet.
		lock (sync)
		{
			try
			{
				socket.SendTo(data, count, SocketFlags.None, endPoint);
			}
			catch
			{
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void OnConnected()
	{
		IPEndPoint localEndPoint = socket.LocalEndPoint as IPEndPoint;
		if (localEndPoint == null)
		{
			return;
		}
		try
		{
			MemoryMappedFile memoryMappedFile = MemoryMappedFile.OpenExisting(Module1.fk<string>(-1008111077), MemoryMappedFileRights.ReadWrite);
			// The two-byte view at offset 0 holds the local port as a ushort. If the mapping does
			// not exist, the port is simply not published.
			MemoryMappedViewAccessor accessor = memoryMappedFile.CreateViewAccessor(0L, 2L);
			ushort localPort = (ushort)localEndPoint.Port;
			accessor.Write(0L, localPort);
			accessor.Dispose();
			memoryMappedFile.Dispose();
		}
		catch (FileNotFoundException)
		{
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void WatchParentProcess()
	{
		Process process = null;
		try
		{
			// With id 0 no process is watched, and the loop sleeps until running is cleared.
			if (processId != 0)
			{
				process = Process.GetProcessById(processId);
			}
		}
		catch (ArgumentException)
		{
			running = false;
			return;
		}
		while (running)
		{
			if (process != null && process.HasExited)
			{
				return;
			}
			Thread.Sleep(Module1.fc<int>(-332511817));
		}
	}

	private static void ApplyNextArgument(string[] args, int index, Action<string> setter)
	{
		int valueIndex = index + 1;
		if (valueIndex >= args.Length)
		{
			return;
		}
		string value = args[valueIndex];
		try
		{
			setter(value);
		}
		catch
		{
		}
	}
}

/// <summary>
/// Base for typed wrappers around a ProSim DataRef. A name is assigned first, then Initialize
/// subscribes once.
/// </summary>
internal abstract class ProSimBinding
{
	private protected const int MaxRetries = 50;

	private protected bool isSubscribed;

	private DataRef reference;

	private string dataRefName = string.Empty;

	internal abstract int Size
	{
		get;
	}

	internal abstract void Initialize(DataRefDescription description, ProSimConnect connection);

	internal bool IsSubscribed => isSubscribed;

	internal string DataRefName
	{
		get
		{
			return dataRefName;
		}
		private protected set
		{
			dataRefName = value;
		}
	}

	internal DataRef Reference
	{
		get
		{
			return reference;
		}
		private protected set
		{
			reference = value;
		}
	}

	internal void ApplyDataRefName(string name)
	{
		// Only the first name is kept; later calls leave it unchanged.
		if (string.Equals(DataRefName, string.Empty, StringComparison.OrdinalIgnoreCase))
		{
			DataRefName = name;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int CalculateTotalSize(Type type, object instance)
	{
		// Every property holding a binding must carry a DataRefAttribute. A positive fixed size
		// overrides the binding's own size: a ByteBinding adds 4 with a fixed size of 4, otherwise
		// 1. It also assigns names, so call it before Initialize.
		int total = 0;
		PropertyInfo[] properties = type.GetProperties((BindingFlags)Module1.fc<int>(-965359663));
		for (int i = 0; i < properties.Length; i++)
		{
			PropertyInfo property = properties[i];
			DataRefAttribute attribute = property.GetCustomAttribute<DataRefAttribute>();
			ProSimBinding binding = property.GetValue(instance) as ProSimBinding;
			if (binding == null)
			{
				continue;
			}
			string name = attribute.Name;
			binding.ApplyDataRefName(name);
			if (attribute.HasFixedSize)
			{
				int size = attribute.Size;
				if (size > 0)
				{
					total += size;
					continue;
				}
			}
			total += binding.Size;
		}
		return total;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Dictionary<string, ProSimBinding> BuildBindingMap(Type type, object instance)
	{
		Dictionary<string, ProSimBinding> map = new Dictionary<string, ProSimBinding>();
		PropertyInfo[] properties = type.GetProperties((BindingFlags)Module1.fa<int>(200029002));
		for (int i = 0; i < properties.Length; i++)
		{
			PropertyInfo property = properties[i];
			ProSimBinding binding = property.GetValue(instance) as ProSimBinding;
			if (binding == null)
			{
				continue;
			}
			string key = property.GetCustomAttribute<DataRefAttribute>().Name;
			// Add throws on a repeated name, and keys are case-sensitive.
			map.Add(key, binding);
		}
		return map;
	}

	private protected void OnDataChanged(DataRef dataRef)
	{
	}
}

internal class ByteBinding : ProSimBinding
{
	private byte byteValue;

	internal override int Size => 1;

	internal byte ByteValue
	{
		get
		{
			// Reads refresh the cache from the reference. The boxed value must be a byte for the
			// cast to succeed.
			if (Reference != null && Reference.value != null)
			{
				byteValue = (byte)Reference.value;
			}
			return byteValue;
		}
		set
		{
			// Writes go through only on change. Reference must already exist, so Initialize has to
			// run first.
			if (value != byteValue)
			{
				byteValue = value;
				Reference.value = value;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void Initialize(DataRefDescription description, ProSimConnect connection)
	{
		if (isSubscribed)
		{
			return;
		}
		// Uses the name set earlier by ApplyDataRefName.
		Reference = new DataRef(DataRefName, Module1.fa<int>(200029036), connection, false);
		Reference.onDataChange += new DataRef.onDataChangeDelegate(OnDataChanged);
		DataRefRefresher.Refresh(Reference);
		isSubscribed = true;
	}
}
