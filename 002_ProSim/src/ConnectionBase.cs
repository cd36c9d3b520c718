/*
 * Holds the state that connection subclasses share: a target address, a callback for handing out
 * bytes and a close callback, with subclasses supplying how to start and send.
 */
using System;

internal abstract class ConnectionBase
{
    private protected Action<byte[], int> sendCallback;
    private protected Action closeCallback;
    private protected bool isConnected;
    private protected bool isClosed;
    private protected string address;

    internal ConnectionBase(string address, Action<byte[], int> sendCallback, Action closeCallback)
    {
        this.address = address;
        this.sendCallback = sendCallback;
        this.closeCallback = closeCallback;
    }

    internal abstract void Start();

    internal abstract int Send(byte[] buffer, int count);

    internal bool IsEnabled { get; set; } = true;
}
