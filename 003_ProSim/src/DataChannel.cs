/// <summary>
/// Abstract base holding a name and two callbacks, one taking a byte array and an int and one with
/// no arguments, for subclasses that implement Flush and Transform; IsEnabled starts true.
/// </summary>
internal abstract class DataChannel
{
    private protected System.Action<byte[], int> writeCallback;
    private protected System.Action              completeCallback;
    private protected bool                       isActive;
    private protected bool                       isFinal;
    private protected string                     name;
    private         bool                         isEnabled = true;

    internal abstract void Flush();

    internal abstract int Transform(byte[] p0, int p1);

    internal bool IsEnabled
    {
        get { return isEnabled; }
        set { isEnabled = value; }
    }

    internal DataChannel(string name, System.Action<byte[], int> writeCallback, System.Action completeCallback)
    {
        this.name = name;
        this.writeCallback = writeCallback;
        this.completeCallback = completeCallback;
    }
}
