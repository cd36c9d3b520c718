/*
 * Abstract base for a byte channel that keeps a target address, a callback for received bytes with
 * their count, and a close callback, all fixed at construction; derived classes supply opening and
 * transmitting.
 */
using System;

internal abstract class ChannelBase
{
    private protected Action<byte[], int> onReceive;

    private protected Action onClosed;

    private protected bool isOpen;

    private protected bool isReceiving;

    private protected string targetAddress;

    /// <summary>
    /// All three arguments are stored unchecked, so a null callback is kept as given.
    /// </summary>
    internal ChannelBase(string idString, Action<byte[], int> handleMessageReceived, Action checkConnection)
    {
        targetAddress = idString;
        onReceive     = handleMessageReceived;
        onClosed      = checkConnection;
    }

    internal bool IsEnabled { get; set; } = true;

    internal abstract void Open();

    internal abstract int Transmit(byte[] array, int count);
}
