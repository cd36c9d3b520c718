/// <summary>
/// Base for header readers: subclasses implement ReadHeader over a byte array and record
/// HeaderLength and PayloadLength, which outside code can read but not set.
/// </summary>
internal abstract class PayloadHeaderBase
{
    private int headerLength;

    private int payloadLength;

    internal int HeaderLength
    {
        get
        {
            return headerLength;
        }
        private protected set
        {
            headerLength = value;
        }
    }

    internal int PayloadLength
    {
        get
        {
            return payloadLength;
        }
        private protected set
        {
            payloadLength = value;
        }
    }

    internal abstract int ReadHeader(byte[] p0);
}
