using WelraNia.Bridge;

/// <summary>
/// Proxy holder: packet header for an outgoing message.
/// </summary>
internal static partial class OutgoingPacket
{
    internal static byte[] Create(MessageId id, int messageSize, ref int pos) => UdpCommunication.Packet(id, messageSize, ref pos);
}
