using System;

/// <summary>
/// Sums the declared sizes of an instance's bindings and names them (DataRefBinding.ComputeTotalSize).
/// </summary>
internal static class SizeCalculator
{
    internal static int Calculate(Type type, object instance) => DataRefBinding.ComputeTotalSize(type, instance);
}
