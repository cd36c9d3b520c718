/*
 * Binds class properties to named simulator data references and counts or collects them by
 * reflection. DataRefBinding holds the name and DataRef shared by all bindings; the static helpers
 * walk an object's properties, take those whose value is a binding, and read each one's
 * DataRefAttribute. CountDataRefProperties also copies the attribute name into bindings that have
 * none, which Subscribe then uses to create the DataRef. ByteDataRefBinding keeps a cached byte
 * that its Value property keeps in step with the subscribed DataRef.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

using ProSimSDK;

internal abstract class DataRefBinding
{
    private protected const int DefaultPollCount = 50;

    internal abstract int ValueSize { get; }

    internal bool IsSubscribed => isSubscribed;

    private string dataRefName = string.Empty;

    internal string DataRefName
    {
        get => dataRefName;
        private protected set => dataRefName = value;
    }

    private protected bool isSubscribed;

    private DataRef dataRef;

    internal DataRef DataRef
    {
        get => dataRef;

        private protected set => dataRef = value;
    }

    /// <summary>
    /// Keeps a name set earlier, so an attribute name only fills an unnamed binding.
    /// </summary>
    internal void AssignNameIfEmpty(string name)
    {
        if (DataRefName != string.Empty) return;

        DataRefName = name;
    }

    internal abstract void Subscribe(DataRefDescription datarefDescription, ProSimConnect pConnect);

    /// <summary>
    /// Number of values held by the data-ref bindings found in the properties of the given object
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int CountDataRefProperties(Type t, object o)
    {
        // Example: a byte binding plus an array attribute with ArraySize 4 gives 1 + 4 = 5.
        int countProperties = 0;

        var propertyInfos = t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        for (int i = 0; i < propertyInfos.Length; i++)
        {
            var prop = propertyInfos[i];

            // Properties that are null or hold a non-binding value are skipped without counting.
            DataRefBinding v = prop.GetValue(o, null) as DataRefBinding;

            if (v == null)
                continue;

            DataRefAttribute attr = prop.GetCustomAttribute<DataRefAttribute>();

            v.AssignNameIfEmpty(attr.DataRefName);

            if (attr.IsArray)
            {
                int arraySize = attr.ArraySize;

                // An array attribute with size 0 or less falls back to the binding's own
                // ValueSize.
                if (arraySize > 0)
                {
                    countProperties += arraySize;
                    continue;
                }
            }

            countProperties += v.ValueSize;
        }

        return countProperties;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Dictionary<string, DataRefBinding> GetDataRefProperties(Type t, object o)
    {
        Dictionary<string, DataRefBinding> dataRefs = new Dictionary<string, DataRefBinding>();
        var properties = t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        for (int i = 0; i < properties.Length; i++)
        {
            var prop = properties[i];
            DataRefBinding v = prop.GetValue(o, null) as DataRefBinding;

            if (v == null)
                continue;

            // Keys come from the attribute rather than the binding's DataRefName, and Add throws
            // if two properties share one name.
            string getDataRefName = prop.GetCustomAttribute<DataRefAttribute>().DataRefName;
            dataRefs.Add(getDataRefName, v);
        }

        return dataRefs;
    }

    private protected void OnDataChanged(DataRef dataRef)
    {

    }
}

internal class ByteDataRefBinding : DataRefBinding
{
    byte dataValue;

    internal override int ValueSize => 1;

    internal byte Value
    {
        get
        {
            // Reads refresh the cache from the subscribed DataRef whenever it holds a value;
            // otherwise the last cached byte is returned.
            if (DataRef != null && DataRef.value != null)
            {
                dataValue = (byte)DataRef.value;
            }

            return dataValue;
        }

        set
        {
            // Comparison is against the cache, so a write equal to a stale cached value is not
            // sent to the DataRef.
            if (value == dataValue)
                return;

            dataValue = value;

            if (DataRef != null)
                DataRef.value = value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription datarefDescription, ProSimConnect pConnect)
    {
        // Repeat calls are no-ops, so one binding never registers a second DataRef.
        if (isSubscribed) return;

        // The name must already be set, normally by CountDataRefProperties, before subscribing.
        DataRef = new DataRef(DataRefName, 100, pConnect, false);

        DataRef.onDataChange += OnDataChanged;
        DataRef.Register();

        isSubscribed = true;
    }
}
