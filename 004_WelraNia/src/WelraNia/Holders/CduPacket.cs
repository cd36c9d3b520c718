using WelraNia.Bridge;

/// <summary>
/// Proxy holder: packet header for an outgoing test-mode message (CDUv2 output).
/// </summary>
internal static partial class CduPacket
{
    internal static byte[] Allocate(MessageId id, int messageSize, ref int pos) => UdpCommunication.Packet(id, messageSize, ref pos);
}
