/// <summary>
/// Abstract base for parsing records from a byte array; only subclasses can set the record count
/// and record size that callers read.
/// </summary>
internal abstract class ReceiveStateBase {
    private int _recordCount;
    private int _recordSize;
    internal int RecordCount {
        get {
            return _recordCount;
        }
        private protected set {
            _recordCount = value;
        }
    }
    internal int RecordSize {
        get {
            return _recordSize;
        }
        private protected set {
            _recordSize = value;
        }
    }
    internal abstract int ParseRecord(byte[] data);
    protected ReceiveStateBase() {
    }
}
