using System.Text;

/// <summary>
/// Writes the text body of a display message: one byte per char, so the char count that the
/// callers write in front of it is also the body's byte count. Chars outside ASCII go out as '?'.
/// </summary>
internal static class StringBodyWriter
{
    internal static void Write(string value, byte[] buffer, ref int position)
    {
        position += Encoding.ASCII.GetBytes(value, 0, value.Length, buffer, position);
    }
}
