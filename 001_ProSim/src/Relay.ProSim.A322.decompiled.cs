/*
 * Relays data between a flight-simulator link and a local UDP peer. Main reads command-line
 * options into static fields and opens a loopback datagram socket with a background receive loop.
 * Only for the A322 type does it build a link, giving it SendPacket and PublishPort as callbacks,
 * and then block while watching the parent process. Each nonempty datagram received is passed to
 * the link. DataRefBinding subclasses each wrap one data reference, found by reflection over
 * properties that carry a DataRefAttribute.
 */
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
using WelraNia.Relay.ProSim;
using ProSimSDK;

internal class ProSimBridge
{
	private static int parentProcessId;
	private static string host;
	private static ushort port;
	private static DataRefLinkBase link;
	private static Socket socket;
	private static IPEndPoint clientEndPoint;
	private static readonly object sendLock;
	private static ProSimAircraftType aircraftType;
	/// <summary>
	/// Cleared only when the parent lookup fails, which stops both the receive loop and the watch
	/// loop.
	/// </summary>
	private static bool running;

	private static void Main(string[] args)
	{
		ParseArguments(args);
		OpenSocket();
		// Any other type, including the default None, lets Main return right after the socket
		// opens, so the process ends.
		if (aircraftType == ProSimAircraftType.A322)
		{
			link = new A322DataRefLink(host, SendPacket, PublishPort);
			link.Connect();
			// Blocks the main thread, and returning from it ends the process.
			WatchParentProcess();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void ParseArguments(string[] args)
	{
		// The value after a flag is not skipped, so it is also compared against the flags on the
		// next pass.
		for (int i = 0; i < args.Length; i++)
		{
			string arg = args[i];
			if (arg == ConstantTable.GetA<string>(-393088311))
			{
				// A parse failure is swallowed in ReadNextArgument, so the earlier value stays.
				ReadNextArgument(args, i, value => parentProcessId = int.Parse(value));
			}
			else if (arg == ConstantTable.GetK<string>(-1405669172))
			{
				ReadNextArgument(args, i, value => host = value);
			}
			else if (arg == ConstantTable.GetG<string>(1736605632))
			{
				ReadNextArgument(args, i, value => port = ushort.Parse(value));
			}
			else if (arg == ConstantTable.GetQ<string>(1055776351))
			{
				ReadNextArgument(args, i, value =>
				{
					ProSimAircraftType parsed;
					// An unknown name leaves aircraftType unchanged, so Main creates no link.
					if (Enum.TryParse<ProSimAircraftType>(value, out parsed))
					{
						aircraftType = parsed;
					}
				});
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void OpenSocket()
	{
		// Outgoing packets go to the configured port. The socket itself binds to port 0, so the
		// system picks a free port, which PublishPort later reads.
		clientEndPoint = new IPEndPoint(IPAddress.Loopback, port);
		socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, (ProtocolType)ConstantTable.GetA<int>(1754395320));
		// The timeout makes Receive throw now and then. The exception is swallowed with length
		// left at 0, and the loop rechecks running.
		socket.ReceiveTimeout = ConstantTable.GetC<int>(-530925124);
		socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
		Task.Run(() =>
		{
			byte[] buffer = new byte[ConstantTable.GetK<int>(1815556347)];
			while (running)
			{
				int length = 0;
				try
				{
					length = socket.Receive(buffer);
				}
				catch
				{
				}
				if (length <= 0)
				{
					continue;
				}
				// Datagrams that arrive before Main assigns link are dropped.
				if (link != null)
				{
					// The buffer is reused for every datagram, so only the first length bytes are
					// valid.
					link.ProcessData(buffer, length);
				}
			}
		});
	}

	private static void SendPacket(byte[] buffer, int length)
	{
		// Serializes sends from any thread. Send errors are discarded, so packets sent while no
		// peer is listening are lost silently.
		lock (sendLock)
		{
			try
			{
				socket.SendTo(buffer, length, SocketFlags.None, clientEndPoint);
			}
			catch
			{
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void PublishPort()
	{
		IPEndPoint localEndPoint = socket.LocalEndPoint as IPEndPoint;
		if (localEndPoint == null)
		{
			return;
		}
		try
		{
			MemoryMappedFile file = MemoryMappedFile.OpenExisting(ConstantTable.GetQ<string>(-958457739), MemoryMappedFileRights.ReadWrite);
			// The two-byte view holds the port as a ushort at offset 0. A missing mapping only
			// skips publishing, while other exceptions propagate to the caller.
			MemoryMappedViewAccessor accessor = file.CreateViewAccessor(0L, 2L);
			ushort localPort = (ushort)localEndPoint.Port;
			accessor.Write(0L, localPort);
			accessor.Dispose();
			file.Dispose();
		}
		catch (FileNotFoundException)
		{
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void WatchParentProcess()
	{
		Process parent = null;
		try
		{
			// An id of 0 skips the lookup, leaving parent null, so the loop ends only if running
			// is cleared.
			if (parentProcessId != 0)
			{
				parent = Process.GetProcessById(parentProcessId);
			}
		}
		catch (ArgumentException)
		{
			// No live process with this id: running is cleared, the receive loop stops as well,
			// and Main returns.
			running = false;
			return;
		}
		while (running)
		{
			if (parent != null && parent.HasExited)
			{
				return;
			}
			Thread.Sleep(ConstantTable.GetA<int>(1754395307));
		}
	}

	private static void ReadNextArgument(string[] args, int index, Action<string> action)
	{
		int next = index + 1;
		// A flag given as the last argument is ignored.
		if (next >= args.Length)
		{
			return;
		}
		string value = args[next];
		try
		{
			action(value);
		}
		catch
		{
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static ProSimBridge()
	{
		parentProcessId = -1;
		running = true;
		sendLock = new object();
		host = ConstantTable.GetA<string>(-393088342);
		port = (ushort)ConstantTable.GetQ<int>(1187919429);
		aircraftType = ProSimAircraftType.None;
	}
}

internal abstract class DataRefBinding
{
	private protected const int MaxRetryCount = 50;

	private protected bool subscribed;

	private DataRef dataRef;

	private string dataRefName = string.Empty;

	internal abstract int DataLength { get; }

	internal abstract void Subscribe(DataRefDescription description, ProSimConnect connection);

	internal bool IsSubscribed
	{
		get
		{
			return subscribed;
		}
	}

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

	internal DataRef DataRef
	{
		get
		{
			return dataRef;
		}
		private protected set
		{
			dataRef = value;
		}
	}

	/// <summary>
	/// Only the first name is kept. Later calls do nothing, so a name set once cannot be replaced.
	/// </summary>
	internal void SetDataRefName(string name)
	{
		if (DataRefName == string.Empty)
		{
			DataRefName = name;
		}
	}

	/// <summary>
	/// Returns the total data length and also assigns each binding its name. It therefore has to
	/// run before Subscribe, which reads DataRefName. A positive attribute Length wins; otherwise
	/// the binding's DataLength is used. Example: a byte binding with no length adds 1, and one
	/// with Length 8 adds 8, for a total of 9.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int CountBindings(Type type, object target)
	{
		int count = 0;
		PropertyInfo[] properties = type.GetProperties((BindingFlags)ConstantTable.GetA<int>(1754395341));
		for (int i = 0; i < properties.Length; i++)
		{
			PropertyInfo property = properties[i];
			DataRefBinding binding = property.GetValue(target) as DataRefBinding;
			if (binding == null)
			{
				continue;
			}
			DataRefAttribute attribute = property.GetCustomAttribute<DataRefAttribute>();
			string name = attribute.Name;
			binding.SetDataRefName(name);
			if (attribute.HasLength)
			{
				int length = attribute.Length;
				if (length > 0)
				{
					count += length;
					continue;
				}
			}
			count += binding.DataLength;
		}
		return count;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Dictionary<string, DataRefBinding> GetBindings(Type type, object target)
	{
		Dictionary<string, DataRefBinding> bindings = new Dictionary<string, DataRefBinding>();
		PropertyInfo[] properties = type.GetProperties((BindingFlags)ConstantTable.GetO<int>(634433383));
		for (int i = 0; i < properties.Length; i++)
		{
			PropertyInfo property = properties[i];
			DataRefBinding binding = property.GetValue(target) as DataRefBinding;
			if (binding == null)
			{
				continue;
			}
			string name = property.GetCustomAttribute<DataRefAttribute>().Name;
			// Add throws when two properties share an attribute name.
			bindings.Add(name, binding);
		}
		return bindings;
	}

	private protected void OnDataChanged(DataRef changed)
	{
	}

	protected DataRefBinding()
	{
	}
}

internal class ByteDataRefBinding : DataRefBinding
{
	private byte value;

	internal override int DataLength => 1;

	/// <summary>
	/// The getter refreshes the cache from DataRef when a value is present, otherwise it returns
	/// the last cached byte. The setter writes through only when the value changes, and it needs
	/// Subscribe to have run first.
	/// </summary>
	internal byte Value
	{
		get
		{
			if (DataRef != null)
			{
				if (DataRef.value != null)
				{
					value = (byte)DataRef.value;
				}
			}
			return value;
		}
		set
		{
			if (value != this.value)
			{
				this.value = value;
				DataRef.value = value;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
	{
		// Repeat calls return early, so the DataRef is created and registered in DataRefRequests
		// once per binding.
		if (subscribed)
		{
			return;
		}
		DataRef = new DataRef(DataRefName, ConstantTable.GetG<int>(232332324), connection, false);
		DataRef.onDataChange += OnDataChanged;
		DataRefRequests.Add(DataRef);
		subscribed = true;
	}
}
