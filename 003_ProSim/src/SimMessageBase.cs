/// <summary>
/// Abstract buffer message: subclasses implement validation, serialization and deserialization, and
/// only they set its sequence number and payload length.
/// </summary>
internal abstract class SimMessageBase
{
    internal abstract int Deserialize(byte[] buffer);

    internal abstract int Serialize(byte[] buffer);

    internal abstract int Validate(byte[] buffer);

    internal int SequenceNumber { get; private protected set; }

    internal int PayloadLength { get; private protected set; }
}
