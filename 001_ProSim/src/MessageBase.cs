/// <summary>
/// Base for messages whose header size, id and payload size are read from raw bytes.
/// </summary>
internal abstract class MessageBase
{
    internal abstract int ReadHeaderSize(byte[] array);

    internal abstract int ReadMessageId(byte[] array);

    internal abstract int ReadPayloadSize(byte[] array);

    internal int SequenceNumber { get; private protected set; }

    internal int PayloadLength { get; private protected set; }
}
