using System;

/// <summary>
/// Proxy holder: joins text parts.
/// </summary>
internal static partial class UriComposer
{
    internal static readonly Func<string, string, string, string, string> Join = string.Concat;
}
