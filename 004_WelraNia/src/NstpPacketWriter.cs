internal class NstpPacketWriter
{
  private const BlobFormat Format = BlobFormat.Label;

  private const int LabelLength = 12;

  private const int VersionLength = 1;

  private const int PayloadLength = 13;

  private readonly string _text;

  internal string Text
  {
    get => this._text;
  }

  internal byte Version { get; set; } = 1;

  internal NstpPacketWriter(string b) => this._text = b;

  internal byte[] ToBytes()
  {
    var b = 0;
    byte[] d = NstpPacketUtilities.CreateBuffer(Format, PayloadLength, ref b);
    TcpEncoding.GetBytes(this.Text).CopyTo(d, b);
    // Advance by the fixed 12-byte width, not the encoded length, so the version byte always
    // follows the label slot.
    b += LabelLength;
    d[b] = this.Version;
    b++;
    return d;
  }
}
