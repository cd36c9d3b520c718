/// <summary>
/// Abstract converter whose subclasses implement Convert and set Position and Limit, which other
/// code can only read.
/// </summary>
internal abstract class PanelBase2
{
    private int position;
    private int limit;

    internal abstract int Convert(byte[] p0);

    internal int Position
    {
        get { return position; }
        private protected set { position = value; }
    }

    internal int Limit
    {
        get { return limit; }
        private protected set { limit = value; }
    }
}
