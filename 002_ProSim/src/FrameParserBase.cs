/// <summary>
/// Base for parsers that take a byte array in header, body and trailer stages, each returning an
/// int; subclasses set FrameLength and FrameCount, which other code can only read.
/// </summary>
internal abstract class FrameParserBase
{
    private int frameLength;

    private int frameCount;

    internal int FrameLength
    {
        get
        {
            return frameLength;
        }
        private protected set
        {
            frameLength = value;
        }
    }

    internal int FrameCount
    {
        get
        {
            return frameCount;
        }
        private protected set
        {
            frameCount = value;
        }
    }

    internal abstract int ParseHeader(byte[] p0);

    internal abstract int ParseBody(byte[] p0);

    internal abstract int ParseTrailer(byte[] p0);
}
