using System.Text;

/// <summary>
/// Proxy holder: text encoding of fixed-size wire fields.
/// </summary>
internal static partial class h
{
    internal static partial class WireText
    {
        internal static Encoding Ascii() => Encoding.ASCII;
    }
}
