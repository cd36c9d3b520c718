using System;

// Proxy holder (missing class of the project): the data point factories of the two models.
internal static class SignalFactories
{
    internal static readonly Func<object> yl = () => new DoubleDataPoint();

    internal static readonly Func<object> ym = () => new BoolDataPoint();

    internal static readonly Func<object> yn = () => new NullableIntDataPoint();

    internal static readonly Func<object> yo = () => new ByteDataPoint();

    internal static readonly Func<object> yp = () => new StringDataPoint();
}
