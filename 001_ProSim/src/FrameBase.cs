/// <summary>
/// Base for frames whose id is read from raw bytes.
/// </summary>
internal abstract class FrameBase
{
    internal abstract int ReadFrameId(byte[] array);

    internal int FrameId { get; private protected set; }

    internal int FrameLength { get; private protected set; }
}
