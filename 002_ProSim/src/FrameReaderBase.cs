/// <summary>
/// Contract for reading a frame, exposing its read position and length.
/// </summary>
internal abstract class FrameReaderBase
{
    internal abstract int ReadFrame(byte[] buffer);

    internal int Position { get; private protected set; }

    internal int FrameLength { get; private protected set; }
}
