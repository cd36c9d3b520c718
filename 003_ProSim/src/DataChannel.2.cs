/// <summary>
/// Abstract base for a data channel: the constructor stores an address, a handler taking a buffer
/// and a byte count, and a connected callback, and subclasses implement Open and Process and keep
/// the connected and ready flags.
/// </summary>
internal abstract class DataChannel {
    private protected System.Action<byte[], int> dataHandler;
    private protected System.Action connectedHandler;
    private protected bool isConnected;
    private protected bool isReady;
    private protected string address;
    internal bool IsEnabled {
        get {
            return _isEnabled;
        }
        set {
            _isEnabled = value;
        }
    }
    /// <summary>
    /// Defaults to true, so a new channel is enabled until a caller clears it.
    /// </summary>
    private bool _isEnabled = true;
    internal abstract void Open();
    internal abstract int Process(byte[] data, int length);
    internal DataChannel(string address, System.Action<byte[], int> dataHandler, System.Action connectedHandler) {
        this.address = address;
        this.dataHandler = dataHandler;
        this.connectedHandler = connectedHandler;
    }
}
