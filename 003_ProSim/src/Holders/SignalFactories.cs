using System;

// Proxy holder (missing class of the project): the data point factories of the two models.
internal static class SignalFactories
{
    internal static readonly Func<object> CreateDoubleDataPoint = () => new DoubleDataPoint();

    internal static readonly Func<object> CreateBoolDataPoint = () => new BoolDataPoint();

    internal static readonly Func<object> CreateNullableIntDataPoint = () => new NullableIntDataPoint();

    internal static readonly Func<object> CreateByteDataPoint = () => new ByteDataPoint();

    internal static readonly Func<object> CreateStringDataPoint = () => new StringDataPoint();
}
