using System;

/// <summary>
/// Sums the declared sizes of an instance's bindings and names them (DataRefBinding.ComputeTotalSize).
/// </summary>
internal static class ObjectIndexer
{
    internal static int Measure(Type type, object instance) => DataRefBinding.ComputeTotalSize(type, instance);
}
