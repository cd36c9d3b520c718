/// <summary>
/// Abstract reply read from a byte buffer; only subclasses set its id and flags.
/// </summary>
internal abstract class SimReplyBase
{
    internal abstract int Deserialize(byte[] buffer);

    internal int ReplyId { get; private protected set; }

    internal int Flags { get; private protected set; }
}
