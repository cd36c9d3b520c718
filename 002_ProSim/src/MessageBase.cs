/// <summary>
/// Decodes a message in header, body and trailer stages, exposing its length and offset.
/// </summary>
internal abstract class MessageBase
{
    internal abstract int DecodeHeader(byte[] buffer);

    internal abstract int DecodeBody(byte[] buffer);

    internal abstract int DecodeTrailer(byte[] buffer);

    internal int Length { get; private protected set; }

    internal int Offset { get; private protected set; }
}
