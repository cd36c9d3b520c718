using WelraNia.Bridge;

/// <summary>
/// Proxy holder: packet header for an outgoing test-mode message (FCU output).
/// </summary>
internal static partial class BlobBuffer
{
    internal static byte[] Allocate(MessageId id, int messageSize, ref int pos) => UdpCommunication.Packet(id, messageSize, ref pos);
}
