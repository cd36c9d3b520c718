using System;

/// <summary>
/// Proxy holder: rounds a value (halves to even).
/// </summary>
internal static partial class Rounding
{
    internal static readonly Func<double, double> Round = Math.Round;
}
