/// <summary>
/// Abstract base exposing header and footer sizes that only derived classes can set, plus an
/// abstract read of a buffer position.
/// </summary>
internal abstract class GenericValue
{
    private int _headerSize;
    private int _footerSize;

    internal int HeaderSize { get { return _headerSize; } private protected set { _headerSize = value; } }
    internal int FooterSize { get { return _footerSize; } private protected set { _footerSize = value; } }

    internal abstract int ReadPosNoOffset(byte[] buf);
}
