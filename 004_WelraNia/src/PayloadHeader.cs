/// <summary>
/// Header of a bridge message that names the payload format.
/// </summary>
internal class PayloadHeader
{
    private const int HeaderSize = 4;

    private PayloadFormat target;

    /// <summary>
    /// Format of the payload that follows.
    /// </summary>
    internal PayloadFormat Target
    {
        get { return target; }
        private set { target = value; }
    }

    /// <summary>
    /// Reads the payload format from a message.
    /// </summary>
    internal PayloadHeader Read(byte[] b)
    {
        int offset = HeaderSize;
        // The format is the single byte right after the four-byte header. It is cast without a
        // range check, so unnamed values are kept as they are.
        Target = (PayloadFormat)b[offset];
        offset++;
        return this;
    }
}
