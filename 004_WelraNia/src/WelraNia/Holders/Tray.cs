/// <summary>
/// Proxy holder: splits text at the given characters.
/// </summary>
internal static partial class Tray
{
    internal static string[] Split(string text, char[] separators) => text.Split(separators);
}
