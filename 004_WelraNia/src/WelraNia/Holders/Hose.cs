using WelraNia.Bridge;

/// <summary>
/// Proxy holder: packet header for an outgoing test-mode message (CDUv2 output).
/// </summary>
internal static partial class Hose
{
    internal static byte[] Coupling(MessageId id, int messageSize, ref int pos) => UdpCommunication.Packet(id, messageSize, ref pos);
}
