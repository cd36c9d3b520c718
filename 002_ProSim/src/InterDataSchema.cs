using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using ProSimSDK;

[AttributeUsage(AttributeTargets.Property)]
class DataRefAttribute : Attribute {
	readonly string name;
	readonly int order;
	readonly bool isCached;
	internal DataRefAttribute(string name, int order = -1, bool isCached = false) {
		this.name = name;
		this.order = order;
		this.isCached = isCached;
	}
	internal string Name {
		get {
			return name;
		}
	}
	internal int Order {
		get {
			return order;
		}
	}
	internal bool IsCached {
		get {
			return isCached;
		}
	}
}

partial class ProSimConnector : DatagramChannelBase {
	static AircraftTickReader tickReader;
	static EmptyPayloadReader payloadReader;
	readonly ProSimConnect connection;
	internal ProSimConnector(string endpoint, Action<byte[], int> receiveHandler, Action closedHandler) : base(endpoint, receiveHandler, closedHandler) {
		connection = new ProSimConnect();
		connection.onConnect += new ProSimConnect.connectionChangedDelegate(OnConnected);
		connection.onDisconnect += new ProSimConnect.connectionChangedDelegate(OnDisconnected);
		connection.onTick += new ProSimConnect.connectionChangedDelegate(OnTick);
	}
	internal override void Dispatch() {
		ConnectLoop();
	}
	internal override int Send(byte[] buffer, int length) {
		// Sends are accepted only after a connection has created the reader and only when the
		// length matches its Size; otherwise 0 is returned.
		if (payloadReader != null) {
			if (length == payloadReader.Size) {
				return payloadReader.Read(buffer) + payloadReader.Offset;
			}
		}
		return 0;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	void ConnectLoop() {
		// Retries until Connect returns without throwing, pausing ReconnectDelayMs after each
		// failure; the loop also ends once IsActive turns false.
		while (IsActive) {
			try {
				connection.Connect(endpointText, true);
			} catch {
				Thread.Sleep(ReconnectDelayMs);
				continue;
			}
			return;
		}
	}
	void OnConnected() {
		tickReader = new AircraftTickReader();
		payloadReader = new EmptyPayloadReader();
		// Bindings are looked up by data-ref name; names found in neither map are ignored, and
		// tick bindings win when both have a name.
		Dictionary<string, ValueBinding> tickBindings = DataRefBinder.GetBindings(tickReader.GetType(), tickReader);
		Dictionary<string, ValueBinding> payloadBindings = DataRefBinder.GetBindings(payloadReader.GetType(), payloadReader);
		foreach (DataRefDescription description in connection.getDataRefDescriptions()) {
			string name = description.Name;
			ValueBinding binding;
			if (tickBindings.TryGetValue(name, out binding)) {
				binding.Bind(description, connection);
			} else if (payloadBindings.TryGetValue(name, out binding)) {
				binding.Bind(description, connection);
			}
		}
		isListening = true;
	}
	void OnDisconnected() {
		// Cleared before reconnecting so OnTick drops ticks until OnConnected has rebound every
		// name.
		isListening = false;
		isRunning = false;
		// Reconnects on a pool thread so the disconnect callback returns at once.
		Task.Run(new Action(ConnectLoop));
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	void OnTick() {
		if (!isListening) {
			return;
		}
		if (!isRunning) {
			bool ready = true;
			foreach (KeyValuePair<string, ValueBinding> pair in DataRefBinder.GetBindings(tickReader.GetType(), tickReader)) {
				ValueBinding binding = pair.Value;
				// A binding counts as ready only when it has a data reference, holds a value and
				// that reference is Registered; one unready binding delays the whole first frame.
				if (binding.DataRef == null || !binding.HasValue || binding.DataRef.State != DataRefStateEnum.Registered) {
					ready = false;
					break;
				}
			}
			if (!ready) {
				return;
			}
			// Set once so later ticks skip the readiness scan; OnDisconnected clears it so the
			// check runs again after a reconnect.
			isRunning = true;
		}
		byte[] buffer = new byte[TickBufferSize];
		int length = tickReader.Write(buffer);
		// A frame whose written length differs from Size closes the channel instead of passing on
		// a short or oversized frame.
		if (length != tickReader.Size) {
			onClosed();
		} else {
			onReceive(buffer, length);
		}
	}
}

partial class AircraftTickReader : FrameParserBase {
	readonly UlongBinding tickData;
	internal AircraftTickReader() {
		tickData = new UlongBinding();
		// Size is the summed size of the DataRef properties plus one.
		Size = DataRefBinder.GetSize(GetType(), this) + 1;
	}
	internal override int ParseHeader(byte[] buffer) {
		int length = 0;
		WriteField(3, buffer, ref length);
		return length;
	}
	internal override int ParseBody(byte[] buffer) {
		int length = 0;
		WriteField(8, buffer, ref length);
		return length;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override int ParseTrailer(byte[] buffer) {
		int length = 0;
		WriteField(TrailerFieldId, buffer, ref length);
		return length;
	}
	[DataRef("aircraft.tick", -1, false)]
	internal UlongBinding TickData {
		get {
			return tickData;
		}
	}
}

class EmptyPayloadReader : PayloadHeaderBase {
	internal EmptyPayloadReader() {
		Size = DataRefBinder.GetSize(GetType(), this) + 1;
	}
	internal override int ReadHeader(byte[] buffer) {
		return 0;
	}
}
