using System;

/// <summary>
/// Proxy holder: rounds a value (halves to even).
/// </summary>
internal static partial class Scoop
{
    internal static readonly Func<double, double> Lip = Math.Round;
}
