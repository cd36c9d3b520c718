/*
 * Wraps ProSim data references in typed bindings for double, bool, ulong, int and string values,
 * plus an attribute that tags properties with a data reference name. Each binding keeps a cached
 * copy of its value. A read refreshes that copy only when the live reference exists and yields a
 * non-null value; otherwise the last known value, or the type's default, comes back. Writes are
 * pushed through ProcessorBeta, and Subscribe wires each binding to the connection once, guarded
 * by the inherited isSubscribed flag.
 */
using System;
using ProSimSDK;

#pragma warning disable CA1707
#pragma warning disable IDE0007
#pragma warning disable IDE0035
#pragma warning disable IDE0051
#pragma warning disable IDE1006

/// <summary>
/// Binding for a double value; the getter unboxes, so the reference must hold an actual boxed
/// double or the cast throws.
/// </summary>
internal class DoubleDataRefBinding : DataRefBinding
{
    /// <summary>
    /// Last value read or written, returned whenever the reference is absent or yields null, so a
    /// fresh binding reads 0.0.
    /// </summary>
    private double cachedValue;
    /// <summary>
    /// Eight bytes, the width of a double.
    /// </summary>
    internal override int ValueSize { get { return 8; } }

    internal double Value
    {
        get
        {
            var dataRef = Factory.FactoryBeta.Invoke(this);
            // Both checks are needed: the reference may not exist before Subscribe, and an
            // existing reference may not have delivered data yet.
            if (dataRef != null && Factory.FactoryGamma.Invoke(dataRef) != null)
            {
                cachedValue = (double)Factory.FactoryGamma.Invoke(dataRef);
            }
            return cachedValue;
        }
        set
        {
            // Writes only on change, measured against the cache the getter may just have
            // refreshed; setting 5.0 twice sends one update.
            if (value != cachedValue)
            {
                cachedValue = value;
                Processor.ProcessorBeta.Invoke(Factory.FactoryBeta.Invoke(this), value);
            }
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        // Returning early keeps Subscribe idempotent, so OnDataChanged is never attached twice to
        // the same reference.
        if (isSubscribed)
        {
            return;
        }
        Converter.ConverterInstance.Invoke(DataRefGetters.TypeGetter.Invoke(description), Module1.eu<string>(-1508164567));
        // The Bootstrapper result, built from this binding's name and the connection, is handed to
        // ProcessorGamma with this binding; the next two lines look the reference up through
        // FactoryBeta.Invoke(this), so this step must come first.
        Processor.ProcessorGamma.Invoke(this, Bootstrapper.BootstrapperInstance.Invoke(DataRefGetters.NameGetter.Invoke(this), Module1.fa<int>(-1427823006), connection, false));
        Processor.ProcessorDelta.Invoke(Factory.FactoryBeta.Invoke(this), new ProSimSDK.DataRef.onDataChangeDelegate(OnDataChanged));
        Formatter.FormatterDelta.Invoke(Factory.FactoryBeta.Invoke(this));
        // Set only after every step succeeds, so a call that threw partway is retried in full on
        // the next Subscribe.
        isSubscribed = true;
    }
}

/// <summary>
/// Same read-cache-write pattern as the double binding, for a boolean flag.
/// </summary>
internal class BoolDataRefBinding : DataRefBinding
{
    private bool cachedValue;
    /// <summary>
    /// One byte for a boolean.
    /// </summary>
    internal override int ValueSize { get { return 1; } }

    internal bool IsActive
    {
        get
        {
            var dataRef = Factory.FactoryBeta.Invoke(this);
            if (dataRef != null && Factory.FactoryGamma.Invoke(dataRef) != null)
            {
                cachedValue = (bool)Factory.FactoryGamma.Invoke(dataRef);
            }
            // Stays false until the reference first yields a value.
            return cachedValue;
        }
        set
        {
            if (value != cachedValue)
            {
                cachedValue = value;
                Processor.ProcessorBeta.Invoke(Factory.FactoryBeta.Invoke(this), value);
            }
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (isSubscribed)
        {
            return;
        }
        Converter.ConverterInstance.Invoke(DataRefGetters.TypeGetter.Invoke(description), Module1.es<string>(1073741877));
        // The bool, ulong, int and string bindings all pass a second value from Module1 to the
        // Bootstrapper, alongside the binding's name and the connection.
        Processor.ProcessorGamma.Invoke(this, Bootstrapper.BootstrapperInstance.Invoke(DataRefGetters.NameGetter.Invoke(this), Module1.fe<int>(-1899342793), connection, false));
        Processor.ProcessorDelta.Invoke(Factory.FactoryBeta.Invoke(this), new ProSimSDK.DataRef.onDataChangeDelegate(OnDataChanged));
        Formatter.FormatterDelta.Invoke(Factory.FactoryBeta.Invoke(this));
        isSubscribed = true;
    }
}

/// <summary>
/// Binding for an unsigned 64-bit value, following the same pattern.
/// </summary>
internal class ULongDataRefBinding : DataRefBinding
{
    private ulong cachedValue;
    internal override int ValueSize { get { return 8; } }

    internal ulong Value
    {
        get
        {
            var dataRef = Factory.FactoryBeta.Invoke(this);
            if (dataRef != null && Factory.FactoryGamma.Invoke(dataRef) != null)
            {
                cachedValue = (ulong)Factory.FactoryGamma.Invoke(dataRef);
            }
            return cachedValue;
        }
        set
        {
            if (value != cachedValue)
            {
                cachedValue = value;
                Processor.ProcessorBeta.Invoke(Factory.FactoryBeta.Invoke(this), value);
            }
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (isSubscribed)
        {
            return;
        }
        Converter.ConverterInstance.Invoke(DataRefGetters.TypeGetter.Invoke(description), Module1.eu<string>(-1508164573));
        Processor.ProcessorGamma.Invoke(this, Bootstrapper.BootstrapperInstance.Invoke(DataRefGetters.NameGetter.Invoke(this), Module1.fe<int>(-1899342793), connection, false));
        Processor.ProcessorDelta.Invoke(Factory.FactoryBeta.Invoke(this), new ProSimSDK.DataRef.onDataChangeDelegate(OnDataChanged));
        Formatter.FormatterDelta.Invoke(Factory.FactoryBeta.Invoke(this));
        isSubscribed = true;
    }
}

/// <summary>
/// The nullable cache tells "never written" apart from a stored zero.
/// </summary>
internal class NullableIntDataRefBinding : DataRefBinding
{
    private System.Nullable<int> cachedValue;
    internal override int ValueSize { get { return 4; } }

    internal int Value
    {
        get
        {
            var dataRef = Factory.FactoryBeta.Invoke(this);
            if (dataRef != null && Factory.FactoryGamma.Invoke(dataRef) != null)
            {
                cachedValue = new System.Nullable<int>((int)Factory.FactoryGamma.Invoke(dataRef));
            }
            // Reads 0 while the cache is still empty.
            return cachedValue.GetValueOrDefault();
        }
        set
        {
            // Unlike the double, bool and ulong setters, nothing is cached or sent while the
            // reference is missing, so the cache stays empty.
            if (Factory.FactoryBeta.Invoke(this) != null)
            {
                // On a fresh binding, Value = 0 still sends 0 because HasValue is false; a second
                // Value = 0 is then skipped.
                if (!cachedValue.HasValue || value != cachedValue.GetValueOrDefault())
                {
                    cachedValue = new System.Nullable<int>(value);
                    Processor.ProcessorBeta.Invoke(Factory.FactoryBeta.Invoke(this), value);
                }
            }
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (isSubscribed)
        {
            return;
        }
        Converter.ConverterInstance.Invoke(DataRefGetters.TypeGetter.Invoke(description), Module1.ey<string>(1341827259));
        Processor.ProcessorGamma.Invoke(this, Bootstrapper.BootstrapperInstance.Invoke(DataRefGetters.NameGetter.Invoke(this), Module1.ey<int>(-1879398239), connection, false));
        Processor.ProcessorDelta.Invoke(Factory.FactoryBeta.Invoke(this), new ProSimSDK.DataRef.onDataChangeDelegate(OnDataChanged));
        Formatter.FormatterDelta.Invoke(Factory.FactoryBeta.Invoke(this));
        isSubscribed = true;
    }

    /// <summary>
    /// Sends even when the value is unchanged, so it can re-send the current value; it still does
    /// nothing without a reference.
    /// </summary>
    internal void SetValue(int newValue)
    {
        if (Factory.FactoryBeta.Invoke(this) != null)
        {
            cachedValue = new System.Nullable<int>(newValue);
            Processor.ProcessorBeta.Invoke(Factory.FactoryBeta.Invoke(this), newValue);
        }
    }
}

internal class StringDataRefBinding : DataRefBinding
{
    private string cachedText;
    /// <summary>
    /// Zero, unlike the fixed 1-, 4- and 8-byte sizes of the other bindings.
    /// </summary>
    internal override int ValueSize { get { return 0; } }

    /// <summary>
    /// Read-only, with no setter; it stays null until the reference first yields a non-null string.
    /// </summary>
    internal string Text
    {
        get
        {
            var dataRef = Factory.FactoryBeta.Invoke(this);
            if (dataRef != null && Factory.FactoryGamma.Invoke(dataRef) != null)
            {
                cachedText = (string)Factory.FactoryGamma.Invoke(dataRef);
            }
            return cachedText;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (isSubscribed)
        {
            return;
        }
        Converter.ConverterInstance.Invoke(DataRefGetters.TypeGetter.Invoke(description), Module1.eu<string>(-1508164548));
        Processor.ProcessorGamma.Invoke(this, Bootstrapper.BootstrapperInstance.Invoke(DataRefGetters.NameGetter.Invoke(this), Module1.ew<int>(508443785), connection, false));
        Processor.ProcessorDelta.Invoke(Factory.FactoryBeta.Invoke(this), new ProSimSDK.DataRef.onDataChangeDelegate(OnDataChanged));
        Formatter.FormatterDelta.Invoke(Factory.FactoryBeta.Invoke(this));
        isSubscribed = true;
    }
}

/// <summary>
/// Marks a property with the data reference it maps to; nothing shown here reads the attribute.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
internal class DataRefAttribute : Attribute
{
    readonly string name; readonly int index; readonly bool cached;

    internal string Name { get { return name; } }
    internal int Index { get { return index; } }
    internal bool Cached { get { return cached; } }

    /// <summary>
    /// Index defaults to -1 and Cached to false when only a name is given; the fields are readonly,
    /// so each value is fixed at construction.
    /// </summary>
    internal DataRefAttribute(string name, int index = -1, bool cached = false)
    {
        this.name = name;
        this.index = index;
        this.cached = cached;
    }
}
