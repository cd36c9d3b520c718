/*
 * Typed bindings each wrap one ProSim data ref, keep the last value seen in a private field, and
 * push new values back through ConnectionEvents.SetValue. Initialize takes effect once per
 * instance: it logs the description, creates the data ref from the binding's name and the
 * connection, attaches OnDataChanged as its change handler and registers the ref with
 * DataRefRefresher. Getters refresh the field from the data ref when both the ref and its value
 * are non-null, and otherwise return the last cached value. DataRefAttribute carries a name, an
 * index and an enabled flag for properties.
 */
using System;
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class DoubleDataBinding : ProSimBinding
{
    /// <summary>
    /// Last known value; stays 0 until a non-null value is read from the data ref or a value is
    /// set.
    /// </summary>
    private double doubleValue;

    internal override int Size
    {
        get
        {
            return 8;
        }
    }

    internal double DoubleValue
    {
        get
        {
            // Before Initialize has created the data ref, or while it holds no value, the getter
            // returns the cached field instead of reading through a null.
            if (DataRefAccessor.GetDataRef(this) != null && DataRefAccessor.GetValue(DataRefAccessor.GetDataRef(this)) != null)
            {
                doubleValue = (double)DataRefAccessor.GetValue(DataRefAccessor.GetDataRef(this));
            }
            return doubleValue;
        }
        set
        {
            // Only changed values are sent, so assigning 3.5 twice in a row produces a single
            // SetValue call; the cache is updated before sending.
            if (value != doubleValue)
            {
                doubleValue = value;
                ConnectionEvents.SetValue(DataRefAccessor.GetDataRef(this), (object)value);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Initialize(DataRefDescription description, ProSimConnect connection)
    {
        // This guard makes repeated calls no-ops, so the change handler is attached and the ref
        // registered only once per binding.
        if (isSubscribed)
        {
            return;
        }
        Diagnostics2.Log(DataRefInfo.GetDescriptionName(description), Module1.fg<string>(1495180175));
        // The new data ref must be stored first, because the next two calls read it back through
        // GetDataRef; isSubscribed is set only after all three steps.
        ConnectionEvents.SetDataRef(this, DataRefFactory.Create(DataRefInfo.GetName(this), Module1.fs<int>(-1671807214), connection, false));
        ConnectionEvents.AddDataChangeHandler(DataRefAccessor.GetDataRef(this), new DataRef.onDataChangeDelegate(OnDataChanged));
        DataRefRefresher.Register(DataRefAccessor.GetDataRef(this));
        isSubscribed = true;
    }
}

internal class BoolDataBinding : ProSimBinding
{
    private bool boolValue;

    internal override int Size
    {
        get
        {
            return 1;
        }
    }

    internal bool BoolValue
    {
        get
        {
            if (DataRefAccessor.GetDataRef(this) != null && DataRefAccessor.GetValue(DataRefAccessor.GetDataRef(this)) != null)
            {
                // Unboxing with a cast needs the stored object to be exactly a bool, otherwise it
                // throws InvalidCastException.
                boolValue = (bool)DataRefAccessor.GetValue(DataRefAccessor.GetDataRef(this));
            }
            return boolValue;
        }
        set
        {
            if (value != boolValue)
            {
                boolValue = value;
                ConnectionEvents.SetValue(DataRefAccessor.GetDataRef(this), (object)value);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Initialize(DataRefDescription description, ProSimConnect connection)
    {
        if (isSubscribed)
        {
            return;
        }
        Diagnostics2.Log(DataRefInfo.GetDescriptionName(description), Module1.fg<string>(-428557978));
        ConnectionEvents.SetDataRef(this, DataRefFactory.Create(DataRefInfo.GetName(this), Module1.fm<int>(-642280238), connection, false));
        ConnectionEvents.AddDataChangeHandler(DataRefAccessor.GetDataRef(this), new DataRef.onDataChangeDelegate(OnDataChanged));
        DataRefRefresher.Register(DataRefAccessor.GetDataRef(this));
        isSubscribed = true;
    }
}

internal class UlongDataBinding : ProSimBinding
{
    private ulong ulongValue;

    internal override int Size
    {
        get
        {
            return 8;
        }
    }

    internal ulong UlongValue
    {
        get
        {
            if (DataRefAccessor.GetDataRef(this) != null && DataRefAccessor.GetValue(DataRefAccessor.GetDataRef(this)) != null)
            {
                // Unboxing requires a boxed ulong; a boxed long or int of the same value would
                // throw InvalidCastException here.
                ulongValue = (ulong)DataRefAccessor.GetValue(DataRefAccessor.GetDataRef(this));
            }
            return ulongValue;
        }
        set
        {
            if (value != ulongValue)
            {
                ulongValue = value;
                ConnectionEvents.SetValue(DataRefAccessor.GetDataRef(this), (object)value);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Initialize(DataRefDescription description, ProSimConnect connection)
    {
        if (isSubscribed)
        {
            return;
        }
        Diagnostics2.Log(DataRefInfo.GetDescriptionName(description), Module1.fk<string>(-1008111045));
        ConnectionEvents.SetDataRef(this, DataRefFactory.Create(DataRefInfo.GetName(this), Module1.fe<int>(-424186275), connection, false));
        ConnectionEvents.AddDataChangeHandler(DataRefAccessor.GetDataRef(this), new DataRef.onDataChangeDelegate(OnDataChanged));
        DataRefRefresher.Register(DataRefAccessor.GetDataRef(this));
        isSubscribed = true;
    }
}

internal class NullableIntDataBinding : ProSimBinding
{
    /// <summary>
    /// Nullable so that a value that was never read or set can be told apart from a real 0.
    /// </summary>
    private int? intValue;

    internal override int Size
    {
        get
        {
            return 4;
        }
    }

    internal int IntValue
    {
        get
        {
            if (DataRefAccessor.GetDataRef(this) != null && DataRefAccessor.GetValue(DataRefAccessor.GetDataRef(this)) != null)
            {
                intValue = new int?((int)DataRefAccessor.GetValue(DataRefAccessor.GetDataRef(this)));
            }
            // Returns 0 while nothing has been cached yet.
            return intValue.GetValueOrDefault();
        }
        set
        {
            // Unlike the other setters, this does nothing at all while the data ref is missing, so
            // the cache also stays empty before Initialize.
            if (DataRefAccessor.GetDataRef(this) != null)
            {
                // Example: with the cache empty, setting 0 still sends 0 because HasValue is
                // false; with the cache at 5, setting 5 returns without sending.
                if (intValue.HasValue && value == intValue.GetValueOrDefault())
                {
                    return;
                }
                intValue = new int?(value);
                ConnectionEvents.SetValue(DataRefAccessor.GetDataRef(this), (object)value);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Initialize(DataRefDescription description, ProSimConnect connection)
    {
        if (isSubscribed)
        {
            return;
        }
        Diagnostics2.Log(DataRefInfo.GetDescriptionName(description), Module1.fg<string>(18933012));
        ConnectionEvents.SetDataRef(this, DataRefFactory.Create(DataRefInfo.GetName(this), Module1.fk<int>(65630732), connection, false));
        ConnectionEvents.AddDataChangeHandler(DataRefAccessor.GetDataRef(this), new DataRef.onDataChangeDelegate(OnDataChanged));
        DataRefRefresher.Register(DataRefAccessor.GetDataRef(this));
        isSubscribed = true;
    }

    /// <summary>
    /// Unlike the IntValue setter, this always sends, even when the value equals the cache, so the
    /// same number can be pushed again; it still does nothing without a data ref.
    /// </summary>
    internal void AssignValue(int value)
    {
        if (DataRefAccessor.GetDataRef(this) != null)
        {
            intValue = new int?(value);
            ConnectionEvents.SetValue(DataRefAccessor.GetDataRef(this), (object)value);
        }
    }
}

internal class StringDataBinding : ProSimBinding
{
    private string stringValue;

    internal override int Size
    {
        get
        {
            // Reports 0, unlike the fixed 1, 4 and 8 of the other bindings.
            return 0;
        }
    }

    /// <summary>
    /// Read-only: the value can only come from the data ref, and it stays null until a non-null
    /// value has been read.
    /// </summary>
    internal string StringValue
    {
        get
        {
            if (DataRefAccessor.GetDataRef(this) != null && DataRefAccessor.GetValue(DataRefAccessor.GetDataRef(this)) != null)
            {
                stringValue = (string)DataRefAccessor.GetValue(DataRefAccessor.GetDataRef(this));
            }
            return stringValue;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Initialize(DataRefDescription description, ProSimConnect connection)
    {
        if (isSubscribed)
        {
            return;
        }
        Diagnostics2.Log(DataRefInfo.GetDescriptionName(description), Module1.fq<string>(1073741890));
        ConnectionEvents.SetDataRef(this, DataRefFactory.Create(DataRefInfo.GetName(this), Module1.fk<int>(65630732), connection, false));
        ConnectionEvents.AddDataChangeHandler(DataRefAccessor.GetDataRef(this), new DataRef.onDataChangeDelegate(OnDataChanged));
        DataRefRefresher.Register(DataRefAccessor.GetDataRef(this));
        isSubscribed = true;
    }
}

/// <summary>
/// Can only be applied to properties.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
internal class DataRefAttribute : Attribute
{
    private readonly string name;
    private readonly int index;
    private readonly bool enabled;

    internal string Name
    {
        get
        {
            return name;
        }
    }

    internal int Index
    {
        get
        {
            return index;
        }
    }

    internal bool Enabled
    {
        get
        {
            return enabled;
        }
    }

    /// <summary>
    /// With no extra arguments, index is -1 and enabled is false.
    /// </summary>
    internal DataRefAttribute(string name, int index = -1, bool enabled = false)
    {
        this.name = name;
        this.index = index;
        this.enabled = enabled;
    }
}
