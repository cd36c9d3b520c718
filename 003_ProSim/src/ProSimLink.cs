/*
 * Abstract base for a link that stores a relay name, a buffer-and-length callback and a close
 * callback, leaving Send and Disconnect to subclasses.
 */
using System;

internal abstract class ProSimLink
{
    private protected Action<byte[], int> dataHandler;
    private protected Action closeHandler;
    private protected bool isConnected;
    private protected bool isClosed;
    private protected string relayName;

    internal abstract void Disconnect();

    internal abstract int Send(byte[] buffer, int length);

    /// <summary>
    /// Starts true for every new link.
    /// </summary>
    internal bool IsActive { get; set; } = true;

    internal ProSimLink(string relayName, Action<byte[], int> dataHandler, Action closeHandler)
    {
        this.relayName = relayName;
        this.dataHandler = dataHandler;
        this.closeHandler = closeHandler;
    }
}
