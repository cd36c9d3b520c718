/// <summary>
/// Abstract base for links that keep a name, a block-writing callback and a flush callback given at
/// construction, with an Enabled switch that starts true; subclasses supply Process and Run.
/// </summary>
internal abstract class DataRefLinkBase
{
private protected System.Action<byte[], int> WriteBlock;

internal abstract void Run();

internal DataRefLinkBase(string coderName, System.Action<byte[], int> writeBlock, System.Action flushAction)
{
CoderName = coderName;
WriteBlock = writeBlock;
FlushAction = flushAction;
}

private protected System.Action FlushAction;

internal abstract int Process(byte[] data, int length);

internal bool Enabled { get; set; } = true;
private protected bool firstFlag;

private protected bool secondFlag;
private protected string CoderName;
}
