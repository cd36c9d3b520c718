/// <summary>
/// Base for datagram channels: the constructor stores the endpoint text, a receive callback that
/// takes a buffer and a length, and a close callback, which subclasses reach through protected
/// fields, while Dispatch and Send are theirs to implement.
/// </summary>
internal abstract class DatagramChannelBase
{
    private protected System.Action<byte[], int> onReceive;

    private protected System.Action onClosed;

    private bool isEnabled = true;

    private protected bool isListening;

    private protected bool isRunning;

    private protected string endpointText;

    internal bool IsEnabled
    {
        get
        {
            return isEnabled;
        }
        set
        {
            isEnabled = value;
        }
    }

    internal DatagramChannelBase(string name, System.Action<byte[], int> readData, System.Action onProSimConnectionChanged)
    {
        endpointText = name;
        onReceive = readData;
        onClosed = onProSimConnectionChanged;
    }

    internal abstract void Dispatch();

    internal abstract int Send(byte[] p0, int p1);
}
