/*
 * Serves as the base for typed simulator bindings held as public properties of a containing
 * object. The two reflection helpers walk those properties: one totals the byte length the
 * bindings need and fills each empty Text from its attribute's variable name, and the other
 * indexes the bindings by that name. Subclasses supply ByteSize and Subscribe.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ProSimSDK;

abstract class DataRefBinding {

    string text = string.Empty;
    internal string Text { get => text; private protected set => text = value; }
    private protected const int DefaultInterval = 50;
    private protected bool isSubscribed = false;
    internal bool IsSubscribed { get => isSubscribed; }
    DataRef dataReference;
    internal DataRef DataReference { get => dataReference; private protected set => dataReference = value; }
    internal abstract int ByteSize { get; }

    internal void SetTextIfEmpty(string newText) {
        // Only an empty Text is replaced, so a name set earlier is kept.
        if (Text == string.Empty) Text = newText;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int SumDataRefLengths(Type type, object instance) {
        var total = 0;
        var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
        for (int index = 0; index < properties.Length; index++) {
            PropertyInfo property = properties[index];
            if (property.GetValue(instance) is DataRefBinding binding) {
                var attribute = property.GetCustomAttribute<DataRefAttribute>();
                var name = attribute.MobiFlightVariable;
                var length = attribute.BindsToProSimVariables;
                // Each binding adds its attribute's variable count, plus its own ByteSize when
                // that count is positive; for example, a count of 2 on a byte binding adds 3,
                // while a count of 0 adds nothing.
                total += length;
                if (length > 0) total += binding.ByteSize;
                binding.SetTextIfEmpty(name);
            }
        }
        return total;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Dictionary<string, DataRefBinding> MapDataRefsByName(Type type, object instance) {
        var bindings = new Dictionary<string, DataRefBinding>();
        var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
        for (int index = 0; index < properties.Length; index++) {
            PropertyInfo property = properties[index];
            if (property.GetValue(instance) is DataRefBinding binding) {
                var name = property.GetCustomAttribute<DataRefAttribute>().MobiFlightVariable;
                // Dictionary.Add throws if two properties declare the same variable name.
                bindings.Add(name, binding);
            }
        }
        return bindings;
    }

    internal abstract void Subscribe(DataRefDescription description, ProSimConnect connection);

    private protected void OnDataChanged(DataRef dataRef) {}
}
