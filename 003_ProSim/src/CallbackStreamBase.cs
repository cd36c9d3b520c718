/*
 * Abstract base for buffer-processing streams: the constructor stores a label and two callbacks,
 * one taking a byte array with a count and one taking nothing, for subclasses to call.
 */
using System;

internal abstract class CallbackStreamBase
{
    private protected Action<byte[], int> bufferCallback;
    private protected Action completionCallback;
    private protected bool isEnabled = false;
    private protected bool isReady = false;
    private protected string label;

    internal bool IsActive { get; set; } = true;

    internal abstract void Initialize();
    internal abstract int ProcessBuffer(byte[] buffer, int length);

    internal CallbackStreamBase(string name, Action<byte[], int> onValueChange, Action relayChange)
    {
        this.label = name;
        this.bufferCallback = onValueChange;
        this.completionCallback = relayChange;
    }
}
