/*
 * Five DataRefBinding subclasses each keep a cached value of one type (double, bool, ulong,
 * nullable int and string) alongside the object returned by DataRefAccessors.ns. Their getters
 * refresh the cache from DataRefAccessors.nt when both lookups are non-null, and otherwise return
 * whatever was cached last. Setters update the cache and push the value through DataRefEvents.mz,
 * but only when it differs from the cached one. Each Subscribe runs once per instance: it logs,
 * stores the result of AudioOutput.Speaker on the binding, attaches OnDataChanged, calls
 * DataRefRequests.mn and sets the flag. DataRefAttribute can be placed only on properties and
 * carries a name, an index and an enabled flag.
 */
using System;
using System.Runtime.CompilerServices;
using ProSimSDK;

/// <summary>
/// Binding for an 8-byte double; the cache starts at 0.0 until the first successful read or write.
/// </summary>
internal class DoubleDataField : DataRefBinding
{
    private double value;
    internal override int DataLength
    {
        get
        {
            return 8;
        }
    }
    internal double Value
    {
        get
        {
            // If either lookup is null, the getter returns the previous cached value instead of
            // failing. The cast unboxes, so a stored object that is not a boxed double throws
            // InvalidCastException.
            if (DataRefAccessors.ns(this) != null && DataRefAccessors.nt(DataRefAccessors.ns(this)) != null)
            {
                this.value = (double)DataRefAccessors.nt(DataRefAccessors.ns(this));
            }
            return this.value;
        }
        set
        {
            // Writing the value already cached sends nothing. NaN never equals itself, so
            // assigning NaN is pushed every time.
            if (value != this.value)
            {
                this.value = value;
                // The cache changes before the push, so if mz throws, the new value is already
                // cached and repeating the same assignment is skipped.
                DataRefEvents.mz(DataRefAccessors.ns(this), value);
            }
        }
    }
    /// <summary>
    /// The flag is set only after every step succeeds, so an exception part way through leaves it
    /// false and the next call runs the whole sequence again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (this.subscribed)
        {
            return;
        }
        Logger.mt(DescriptionAccess.zy(description), Module1.fi<string>(-1635421493));
        DataRefEvents.na(this, AudioOutput.Speaker(DescriptionAccess.zw(this), Module1.fi<int>(-561679680), connection, false));
        DataRefEvents.nb(DataRefAccessors.ns(this), new DataRef.onDataChangeDelegate(this.OnDataChanged));
        DataRefRequests.mn(DataRefAccessors.ns(this));
        this.subscribed = true;
    }
}
/// <summary>
/// Same pattern as the double binding, for a 1-byte bool that starts as false.
/// </summary>
internal class _OnOdXbhq2LuReHiTdESWBbraPZB : DataRefBinding
{
    private bool value;
    internal override int DataLength
    {
        get
        {
            return 1;
        }
    }
    internal bool IsActive
    {
        get
        {
            if (DataRefAccessors.ns(this) != null && DataRefAccessors.nt(DataRefAccessors.ns(this)) != null)
            {
                this.value = (bool)DataRefAccessors.nt(DataRefAccessors.ns(this));
            }
            return this.value;
        }
        set
        {
            if (value != this.value)
            {
                this.value = value;
                DataRefEvents.mz(DataRefAccessors.ns(this), value);
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (this.subscribed)
        {
            return;
        }
        Logger.mt(DescriptionAccess.zy(description), Module1.fi<string>(-1635421488));
        DataRefEvents.na(this, AudioOutput.Speaker(DescriptionAccess.zw(this), Module1.fa<int>(1754395307), connection, false));
        DataRefEvents.nb(DataRefAccessors.ns(this), new DataRef.onDataChangeDelegate(this.OnDataChanged));
        DataRefRequests.mn(DataRefAccessors.ns(this));
        this.subscribed = true;
    }
}
/// <summary>
/// Same pattern for an 8-byte ulong; the unboxing cast needs a boxed ulong exactly, so a boxed int
/// or long would throw.
/// </summary>
internal class UlongDataField : DataRefBinding
{
    private ulong value;
    internal override int DataLength
    {
        get
        {
            return 8;
        }
    }
    internal ulong Counter
    {
        get
        {
            if (DataRefAccessors.ns(this) != null && DataRefAccessors.nt(DataRefAccessors.ns(this)) != null)
            {
                this.value = (ulong)DataRefAccessors.nt(DataRefAccessors.ns(this));
            }
            return this.value;
        }
        set
        {
            if (value != this.value)
            {
                this.value = value;
                DataRefEvents.mz(DataRefAccessors.ns(this), value);
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (this.subscribed)
        {
            return;
        }
        Logger.mt(DescriptionAccess.zy(description), Module1.fs<string>(-923938877));
        DataRefEvents.na(this, AudioOutput.Speaker(DescriptionAccess.zw(this), Module1.fo<int>(634433349), connection, false));
        DataRefEvents.nb(DataRefAccessors.ns(this), new DataRef.onDataChangeDelegate(this.OnDataChanged));
        DataRefRequests.mn(DataRefAccessors.ns(this));
        this.subscribed = true;
    }
}
/// <summary>
/// The cache is nullable, so "never set" differs from zero. The getter maps it to 0, yet the first
/// assignment of 0 is still pushed.
/// </summary>
internal class NullableIntDataField : DataRefBinding
{
    private int? value;
    internal override int DataLength
    {
        get
        {
            return 4;
        }
    }
    internal int OptionalIndex
    {
        get
        {
            if (DataRefAccessors.ns(this) != null && DataRefAccessors.nt(DataRefAccessors.ns(this)) != null)
            {
                this.value = new int?((int)DataRefAccessors.nt(DataRefAccessors.ns(this)));
            }
            return this.value.GetValueOrDefault();
        }
        set
        {
            // Unlike the other setters, this one does nothing at all, neither caching nor pushing,
            // when ns is null. For example, setting 5 while unbound leaves the getter returning 0.
            if (DataRefAccessors.ns(this) != null && (!this.value.HasValue || value != this.value.GetValueOrDefault()))
            {
                // Here the push comes before caching. If mz throws, the old value stays cached,
                // and repeating the assignment tries the push again.
                DataRefEvents.mz(DataRefAccessors.ns(this), value);
                this.value = new int?(value);
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (this.subscribed)
        {
            return;
        }
        Logger.mt(DescriptionAccess.zy(description), Module1.fc<string>(-1495310926));
        DataRefEvents.na(this, AudioOutput.Speaker(DescriptionAccess.zw(this), Module1.fg<int>(232332324), connection, false));
        DataRefEvents.nb(DataRefAccessors.ns(this), new DataRef.onDataChangeDelegate(this.OnDataChanged));
        DataRefRequests.mn(DataRefAccessors.ns(this));
        this.subscribed = true;
    }
    /// <summary>
    /// Forces a push with no equality check, so resending an unchanged index still reaches mz. Like
    /// the setter, it is ignored while ns is null.
    /// </summary>
    internal void SetValue(int newValue)
    {
        if (DataRefAccessors.ns(this) != null)
        {
            this.value = new int?(newValue);
            DataRefEvents.mz(DataRefAccessors.ns(this), newValue);
        }
    }
}
/// <summary>
/// Read-only string binding with a declared length of 0. Text stays null until a non-null object
/// has been read.
/// </summary>
internal class StringDataField : DataRefBinding
{
    private string value;
    internal override int DataLength
    {
        get
        {
            return 0;
        }
    }
    internal string Text
    {
        get
        {
            if (DataRefAccessors.ns(this) != null && DataRefAccessors.nt(DataRefAccessors.ns(this)) != null)
            {
                this.value = (string)DataRefAccessors.nt(DataRefAccessors.ns(this));
            }
            return this.value;
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (this.subscribed)
        {
            return;
        }
        Logger.mt(DescriptionAccess.zy(description), Module1.fa<string>(-393088371));
        DataRefEvents.na(this, AudioOutput.Speaker(DescriptionAccess.zw(this), Module1.fs<int>(-646709406), connection, false));
        DataRefEvents.nb(DataRefAccessors.ns(this), new DataRef.onDataChangeDelegate(this.OnDataChanged));
        DataRefRequests.mn(DataRefAccessors.ns(this));
        this.subscribed = true;
    }
}
/// <summary>
/// A property-only marker. Omitted arguments default to index -1 and enabled false, and the three
/// values are fixed at construction.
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
            return this.name;
        }
    }
    internal int Index
    {
        get
        {
            return this.index;
        }
    }
    internal bool Enabled
    {
        get
        {
            return this.enabled;
        }
    }
    internal DataRefAttribute(string name, int index = -1, bool enabled = false)
    {
        this.name = name;
        this.index = index;
        this.enabled = enabled;
    }
}
