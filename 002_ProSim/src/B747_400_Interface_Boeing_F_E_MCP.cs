/*
 * Binds one simulator data reference to a cached double, bool or ulong value, with one class per
 * type. Each Value getter copies the reference's current value into the cache when both the
 * reference and its value are non-null; otherwise it returns the last cached value, or the type's
 * default before any read. Each setter updates the cache and pushes the value to the simulator
 * only when it differs from the cache. Connect must run before the getter can see live data. It
 * creates the data request, attaches OnDataChanged, subscribes, and then sets the inherited
 * subscribed flag, so later calls return at once.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class DoubleDataBinding : DataBinding
{
    /// <summary>
    /// Last known value. The getter returns it unchanged while the data reference or its value is
    /// null, so it reads 0.0 until the first value arrives.
    /// </summary>
    private double value;

    internal override int DataSize
    {
        get { return 8; }
    }

    internal double Value
    {
        get
        {
            if (DataRefAccessors.GetDataRef(this) != null && DataRefAccessors.GetValue(DataRefAccessors.GetDataRef(this)) != null)
            {
                // Unboxing needs a boxed double exactly. A boxed float or int here raises
                // InvalidCastException instead of converting.
                value = (double)DataRefAccessors.GetValue(DataRefAccessors.GetDataRef(this));
            }
            return value;
        }
        set
        {
            // Only changed values are sent. Because NaN != NaN is true, assigning NaN sends a
            // write on every assignment.
            if (value != this.value)
            {
                this.value = value;
                ConnectionEventHooks.SetValue(DataRefAccessors.GetDataRef(this), value);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Connect(DataRefDescription description, ProSimConnect connection)
    {
        if (subscribed)
        {
            return;
        }
        ConnectionLog.Write(DataRefResolver.GetDescriptionName(description), Module1.ey<string>(-186904990));
        ConnectionEventHooks.SetDataRef(this, DataRequestFactory.Create(DataRefResolver.GetName(this), Module1.fe<int>(1562352667), connection, false));
        // The change handler is registered before Subscribe, so it is already in place when the
        // first notification after subscribing arrives.
        ConnectionEventHooks.AddDataChangeHandler(DataRefAccessors.GetDataRef(this), new DataRef.onDataChangeDelegate(OnDataChanged));
        DataRefSubscriber.Subscribe(DataRefAccessors.GetDataRef(this));
        // This flag is set only after every previous step has returned. If any step throws, it
        // stays false and the next Connect call repeats the whole sequence.
        subscribed = true;
    }
}

internal class BoolDataBinding : DataBinding
{
    private bool value;

    internal override int DataSize
    {
        get { return 1; }
    }

    internal bool Value
    {
        get
        {
            // Same refresh rule as the double binding: with no reference or a null value, the
            // cached bool (initially false) is returned.
            if (DataRefAccessors.GetDataRef(this) != null && DataRefAccessors.GetValue(DataRefAccessors.GetDataRef(this)) != null)
            {
                value = (bool)DataRefAccessors.GetValue(DataRefAccessors.GetDataRef(this));
            }
            return value;
        }
        set
        {
            if (value != this.value)
            {
                this.value = value;
                // Sent only when the new bool differs from the cache. Assigning false before any
                // read therefore sends nothing.
                ConnectionEventHooks.SetValue(DataRefAccessors.GetDataRef(this), value);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Connect(DataRefDescription description, ProSimConnect connection)
    {
        if (subscribed)
        {
            return;
        }
        ConnectionLog.Write(DataRefResolver.GetDescriptionName(description), Module1.eu<string>(1073741771));
        ConnectionEventHooks.SetDataRef(this, DataRequestFactory.Create(DataRefResolver.GetName(this), Module1.fg<int>(-2065743023), connection, false));
        ConnectionEventHooks.AddDataChangeHandler(DataRefAccessors.GetDataRef(this), new DataRef.onDataChangeDelegate(OnDataChanged));
        DataRefSubscriber.Subscribe(DataRefAccessors.GetDataRef(this));
        subscribed = true;
    }
}

internal class ULongDataBinding : DataBinding
{
    private ulong value;

    internal override int DataSize
    {
        get { return 8; }
    }

    internal ulong Value
    {
        get
        {
            if (DataRefAccessors.GetDataRef(this) != null && DataRefAccessors.GetValue(DataRefAccessors.GetDataRef(this)) != null)
            {
                // Unboxing needs a boxed ulong. A boxed long or int throws InvalidCastException
                // even when it is non-negative.
                value = (ulong)DataRefAccessors.GetValue(DataRefAccessors.GetDataRef(this));
            }
            return value;
        }
        set
        {
            // For example, with the cache at 5, assigning 5 sends nothing and assigning 6 sends 6.
            if (value != this.value)
            {
                this.value = value;
                ConnectionEventHooks.SetValue(DataRefAccessors.GetDataRef(this), value);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Connect(DataRefDescription description, ProSimConnect connection)
    {
        if (subscribed)
        {
            return;
        }
        ConnectionLog.Write(DataRefResolver.GetDescriptionName(description), Module1.ew<string>(1690260438));
        ConnectionEventHooks.SetDataRef(this, DataRequestFactory.Create(DataRefResolver.GetName(this), Module1.fi<int>(1202423987), connection, false));
        ConnectionEventHooks.AddDataChangeHandler(DataRefAccessors.GetDataRef(this), new DataRef.onDataChangeDelegate(OnDataChanged));
        DataRefSubscriber.Subscribe(DataRefAccessors.GetDataRef(this));
        subscribed = true;
    }
}
