using System.Text;

/// <summary>
/// Proxy holder: text encoding of the fixed-size serial field of a test-mode output.
/// </summary>
internal static partial class Encodings
{
    internal static readonly Encoding Ascii = Encoding.ASCII;
}
