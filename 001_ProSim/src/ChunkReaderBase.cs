/// <summary>
/// Abstract chunk reader whose Position and Limit only subclasses may set; subclasses implement
/// ReadChunk over a byte array.
/// </summary>
internal abstract class ChunkReaderBase {
    internal int Position { get => _position; private protected set => _position = value; }
    private int _position = 0;
    internal int Limit { get => _limit; private protected set => _limit = value; }
    private int _limit = 0;
    internal abstract int ReadChunk(byte[] p0);
}
