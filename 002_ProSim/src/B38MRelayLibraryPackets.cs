/*
 * Declares abstract bases for a stream sink, whose source and callbacks are fixed at construction,
 * and for a data value that subclasses decode from raw bytes.
 */
using System;

internal abstract class StreamSinkBase
{
    private protected Action<byte[], int> writeBlock;
    private protected Action onFlush;
    private protected bool isOpen;
    private protected bool isClosed;
    private protected string sourceName;

    internal bool IsEnabled { get; set; } = true;

    internal StreamSinkBase(string a, Action<byte[], int> b, Action c)
    {
        // The arguments map in order to sourceName, writeBlock and onFlush.
        sourceName = a; writeBlock = b; onFlush = c;
    }

    internal abstract void Reset();
    internal abstract int ReadBlock(byte[] data, int offset);
}

internal abstract class DataValueBase
{
    internal int Index { get; private protected set; }
    internal int Size { get; private protected set; }

    internal abstract int ReadValue(byte[] data);
}
