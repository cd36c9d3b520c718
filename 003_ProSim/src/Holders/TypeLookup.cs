using System;

// Proxy holder (missing class of the project): the summed size of a model's data points.
internal static class TypeLookup
{
    internal static readonly Func<Type, object, int> GetTotalSize = DataPoint.GetTotalSize;
}
