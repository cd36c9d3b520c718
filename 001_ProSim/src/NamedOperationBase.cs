/// <summary>
/// Abstract operation holding a label and the block and finish callbacks given to the constructor;
/// subclasses implement Execute and Process, and IsActive starts true.
/// </summary>
internal abstract class NamedOperationBase {
    internal bool IsActive { get => _isActive; set => _isActive = value; }
    private bool _isActive = true;
    private protected System.Action<byte[], int> ProcessBlock;
    private protected System.Action Finish;
    /// <summary>
    /// IsEnabled and IsComplete start false because the constructor never sets them.
    /// </summary>
    private protected bool IsEnabled;
    private protected bool IsComplete;
    private protected string Label;
    internal NamedOperationBase(string label, System.Action<byte[], int> processBlock, System.Action finish) {
        Label = label;
        ProcessBlock = processBlock;
        Finish = finish;
    }
    internal abstract void Execute();
    internal abstract int Process(byte[] p0, int p1);
}
