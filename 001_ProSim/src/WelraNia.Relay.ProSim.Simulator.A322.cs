/*
 * Defines the base for bindings to ProSimSDK DataRef values; each subclass reports a ValueSize and
 * implements Subscribe. Two reflection helpers walk a type's properties, read each non-null
 * DataRefBinding value and its ValueBindingAttribute, and either total the value sizes while
 * assigning labels or build a name-to-binding map.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ProSimSDK;

internal abstract class DataRefBinding
{
    private protected const int DefaultPollInterval = 50;
    private protected bool isActive;
    private string _label = string.Empty;
    private DataRef _dataRef;
    internal abstract int ValueSize { get; }
    internal bool IsActive => isActive;


    internal string Label
    {
        get => _label;
        private protected set => _label = value;
    }

    internal DataRef DataRef
    {
        get => _dataRef;
        private protected set => _dataRef = value;
    }

    internal abstract void Subscribe(DataRefDescription description, ProSimConnect connection);

    internal void SetLabel(string label)
    {
        // Only the first label is kept, so repeated GetTotalValueSize scans leave the name set
        // first in place.
        if (string.Equals(Label, string.Empty))
            Label = label;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetTotalValueSize(Type type, object instance)
    {
        var total = 0;
        // Every property whose value is a DataRefBinding must carry ValueBindingAttribute, or
        // attribute is null and reading Name throws; null and non-binding values are skipped.
        var properties = type.GetProperties((BindingFlags)Module1.fd<int>(-1389045951));
        for (var i = 0; i < properties.Length; i++)
        {
            var property = properties[i];
            var binding = property.GetValue(instance) as DataRefBinding;
            if (binding == null)
                continue;

            var attribute = property.GetCustomAttribute<ValueBindingAttribute>();
            var name = attribute.Name;

            binding.SetLabel(name);
            // An array binding adds its element count instead of ValueSize, e.g. a scalar with
            // ValueSize 4 and an array of 3 elements total 7; a count of 0 or less adds nothing.
            if (attribute.IsArray)
            {
                var count = attribute.ElementCount;
                if (count <= 0)
                    continue;

                total += count;
            }
            else
            {
                total += binding.ValueSize;
            }
        }

        return total;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Dictionary<string, DataRefBinding> GetBoundProperties(Type type, object instance)
    {
        var result = new Dictionary<string, DataRefBinding>();

        var properties = type.GetProperties((BindingFlags)Module1.fh<int>(1159809098));
        for (var i = 0; i < properties.Length; i++)
        {
            var property = properties[i];
            var binding = property.GetValue(instance) as DataRefBinding;
            if (binding == null)
                continue;

            var name = property.GetCustomAttribute<ValueBindingAttribute>().Name;
            // Add throws ArgumentException if two properties declare the same name.
            result.Add(name, binding);
        }

        return result;
    }

    private protected void OnDataRefChanged(DataRef dataRef)
    {
    }
}
