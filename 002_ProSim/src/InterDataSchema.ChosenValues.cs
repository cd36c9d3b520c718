// The rest of the channel and the tick reader declared in InterDataSchema.cs.
partial class ProSimConnector {
	// Pause between failed connects; the plain ProSim channel of the 001 relay waits 1000 ms.
	const int ReconnectDelayMs = 1000;
	// Room for one tick frame of FrameLength bytes.
	const int TickBufferSize = 64;
}

partial class AircraftTickReader {
	// The third method's byte: the readable AircraftTickReader.cs writes 255 in that place.
	const byte TrailerFieldId = 255;
	/// <summary>
	/// Lays out one tick frame: the header byte, then the tick value in 8 bytes, so a frame is
	/// FrameLength bytes long.
	/// </summary>
	internal int Write(byte[] buffer) {
		int length = ParseHeader(buffer);
		BinaryBufferHelper.WriteInt64((long)tickData.UlongValue, buffer, ref length);
		return length;
	}
}
