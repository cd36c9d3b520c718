/// <summary>
/// Abstract base for decoding a packet in three stages, header, payload and trailer, each taking
/// the raw bytes and returning an int; only subclasses can set the sequence number and sample count
/// that callers read.
/// </summary>
internal abstract class PacketDecoder {
    private int _sequenceNumber;
    private int _sampleCount;
    internal int SequenceNumber    {
        get {
            return _sequenceNumber;
        }
        private protected set {
            _sequenceNumber = value;
        }
    }
    internal int SampleCount    {
        get {
            return _sampleCount;
        }
        private protected set {
            _sampleCount = value;
        }
    }
    internal abstract int ParseHeader(byte[] data);
    internal abstract int ParsePayload(byte[] data);
    internal abstract int ParseTrailer(byte[] data);
    protected PacketDecoder() {
    }
}
