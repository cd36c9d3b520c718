using System;
using System.Threading.Tasks;

/// <summary>
/// Proxy holder: the expiry notice (name, -, expiry, details) that the main window shows.
/// </summary>
internal static partial class Rail
{
    internal static Func<string, object, string, string, Task> Track;
}
