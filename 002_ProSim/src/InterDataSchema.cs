/*
 * Connects to the simulator through ProSimConnect and turns its tick events into byte frames for
 * the receive handler. After each connect, the DataRef-marked properties of two freshly created
 * readers are subscribed to the matching data refs. A readiness scan then runs over the tick
 * reader's bindings. Once every binding is registered and holds a value, onClosed is called and
 * frames start flowing. Send only measures buffers against the payload reader. Both readers sit in
 * static fields, so all connector instances share them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using ProSimSDK;

/// <summary>
/// Connections exposes the order argument and SenderOnly exposes isCached, so callers see the
/// constructor values under those names; order defaults to -1.
/// </summary>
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
	internal string ProSimName {
		get {
			return name;
		}
	}
	internal int Connections {
		get {
			return order;
		}
	}
	internal bool SenderOnly {
		get {
			return isCached;
		}
	}
}

partial class ProSimConnector : DatagramChannelBase {
	/// <summary>
	/// Both stay null until the first OnConnected and are replaced on every connect, which drops
	/// the earlier bindings.
	/// </summary>
	static AircraftTickReader tickReader;
	static EmptyPayloadReader payloadReader;
	readonly ProSimConnect connection;
	/// <summary>
	/// The handlers are attached once here; every reconnect reuses this same connection object, so
	/// they stay attached.
	/// </summary>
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
		// length matches its PayloadLength; otherwise 0 is returned.
		if (payloadReader != null) {
			if (length == payloadReader.PayloadLength) {
				// EmptyPayloadReader.ReadHeader returns 0, so an accepted send returns exactly
				// HeaderLength.
				return payloadReader.ReadHeader(buffer) + payloadReader.HeaderLength;
			}
		}
		return 0;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	void ConnectLoop() {
		// Retries until Connect returns without throwing, pausing ReconnectDelayMs after each
		// failure; the loop also ends once IsEnabled turns false.
		while (IsEnabled) {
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
		// Each description's Name is tried against the tick reader first, so a name found in both
		// maps subscribes only the tick binding.
		Dictionary<string, ValueBinding> tickBindings = ValueBinding.MapBoundProperties(tickReader.GetType(), tickReader);
		Dictionary<string, ValueBinding> payloadBindings = ValueBinding.MapBoundProperties(payloadReader.GetType(), payloadReader);
		foreach (DataRefDescription description in connection.getDataRefDescriptions()) {
			string name = description.Name;
			ValueBinding binding;
			if (tickBindings.TryGetValue(name, out binding)) {
				binding.Subscribe(description, connection);
			} else if (payloadBindings.TryGetValue(name, out binding)) {
				binding.Subscribe(description, connection);
			}
		}
		// Set only after all subscriptions are made, so ticks arriving mid-setup are ignored by
		// OnTick.
		isListening = true;
	}
	void OnDisconnected() {
		isListening = false;
		isRunning = false;
		// Reconnecting runs on the thread pool so the disconnect callback returns without blocking
		// in the retry loop.
		Task.Run(new Action(ConnectLoop));
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	void OnTick() {
		if (!isListening) {
			return;
		}
		if (!isRunning) {
			bool ready = true;
			// The binding map is rebuilt on every tick until ready; a single binding that is
			// unregistered or has a null value ends the tick with no frame.
			foreach (KeyValuePair<string, ValueBinding> pair in ValueBinding.MapBoundProperties(tickReader.GetType(), tickReader)) {
				ValueBinding binding = pair.Value;
				if (binding.Source == null || binding.Source.value == null || binding.Source.State != DataRefStateEnum.Registered) {
					ready = false;
					break;
				}
			}
			if (!ready) {
				return;
			}
			// Set once so later ticks skip the readiness scan; OnDisconnected clears it so the
			// check runs again after a reconnect. The first full sync publishes the relay's port.
			isRunning = true;
			onClosed();
		}
		// A fresh buffer is allocated per tick, so a frame handed to onReceive is not overwritten
		// by the next tick.
		byte[] buffer = new byte[TickBufferSize];
		int length = tickReader.Write(buffer);
		// A frame whose written length differs from FrameLength is dropped.
		if (length == tickReader.FrameLength) {
			onReceive(buffer, length);
		}
	}
}

partial class AircraftTickReader : FrameParserBase {
	readonly UlongBinding tickData;
	internal AircraftTickReader() {
		tickData = new UlongBinding();
		// FrameLength is the summed size of the DataRef properties plus one.
		FrameLength = ValueBinding.CountBoundProperties(GetType(), this) + 1;
	}
	internal override int ParseHeader(byte[] buffer) {
		int length = 0;
		// Header, body and trailer each write one fixed byte (3, 8, then TrailerFieldId) and
		// return how far WriteByte advanced length from 0.
		BinaryBufferHelper.WriteByte(3, buffer, ref length);
		return length;
	}
	internal override int ParseBody(byte[] buffer) {
		int length = 0;
		BinaryBufferHelper.WriteByte(8, buffer, ref length);
		return length;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override int ParseTrailer(byte[] buffer) {
		int length = 0;
		BinaryBufferHelper.WriteByte(TrailerFieldId, buffer, ref length);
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
		// Computed the same way as FrameLength; Send accepts only buffers of exactly this length.
		PayloadLength = ValueBinding.CountBoundProperties(GetType(), this) + 1;
	}
	internal override int ReadHeader(byte[] buffer) {
		return 0;
	}
}
