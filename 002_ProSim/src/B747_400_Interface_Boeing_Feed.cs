/*
 * Binds simulator data references to a nullable int and to a read-only string, using the same
 * refresh-on-read and connect-once pattern as the other bindings. The int binding checks for a
 * missing data reference before writing. Through its nullable cache, the first assignment is
 * always sent, and ForceValue can resend a value regardless of the cache.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class NullableIntDataBinding : DataBinding
{
    /// <summary>
    /// Nullable so that "nothing read or written yet" is distinct from a real 0.
    /// </summary>
    private int? value;

    internal override int DataSize
    {
        get { return 4; }
    }

    internal int Value
    {
        get
        {
            if (DataRefAccessors.GetDataRef(this) != null && DataRefAccessors.GetValue(DataRefAccessors.GetDataRef(this)) != null)
            {
                value = (int)DataRefAccessors.GetValue(DataRefAccessors.GetDataRef(this));
            }
            // Returns 0 until a non-null value has been read or assigned.
            return value.GetValueOrDefault();
        }
        set
        {
            // With no data reference, the assignment is dropped and the cache is left unchanged.
            if (DataRefAccessors.GetDataRef(this) != null)
            {
                // The first assignment is sent even when it is 0, because HasValue is still false.
                // After that, only differing values are sent.
                if (!this.value.HasValue || value != this.value.Value)
                {
                    this.value = value;
                    ConnectionEventHooks.SetValue(DataRefAccessors.GetDataRef(this), value);
                }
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
        ConnectionLog.Write(DataRefResolver.GetDescriptionName(description), Module1.fe<string>(-585130955));
        ConnectionEventHooks.SetDataRef(this, DataRequestFactory.Create(DataRefResolver.GetName(this), Module1.eu<int>(-37), connection, false));
        ConnectionEventHooks.AddDataChangeHandler(DataRefAccessors.GetDataRef(this), new DataRef.onDataChangeDelegate(OnDataChanged));
        DataRefSubscriber.Subscribe(DataRefAccessors.GetDataRef(this));
        subscribed = true;
    }

    // Writes the value to the simulator even when it has not changed
    internal void ForceValue(int newValue)
    {
        // This does nothing without a data reference. Otherwise it also updates the cache, so a
        // following Value assignment of the same number is not sent again.
        if (DataRefAccessors.GetDataRef(this) != null)
        {
            value = newValue;
            ConnectionEventHooks.SetValue(DataRefAccessors.GetDataRef(this), newValue);
        }
    }
}

internal class StringDataBinding : DataBinding
{
    private string value;

    internal override int DataSize
    {
        // Size 0, unlike the fixed-size bindings.
        get { return 0; }
    }

    /// <summary>
    /// There is no setter, so this binding only reads from the simulator.
    /// </summary>
    internal string Value
    {
        get
        {
            if (DataRefAccessors.GetDataRef(this) != null && DataRefAccessors.GetValue(DataRefAccessors.GetDataRef(this)) != null)
            {
                // This is a reference cast from object. A non-string value throws
                // InvalidCastException rather than being converted to text.
                value = (string)DataRefAccessors.GetValue(DataRefAccessors.GetDataRef(this));
            }
            return value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Connect(DataRefDescription description, ProSimConnect connection)
    {
        if (subscribed)
        {
            return;
        }
        ConnectionLog.Write(DataRefResolver.GetDescriptionName(description), Module1.fg<string>(-992001169));
        ConnectionEventHooks.SetDataRef(this, DataRequestFactory.Create(DataRefResolver.GetName(this), Module1.eu<int>(-37), connection, false));
        ConnectionEventHooks.AddDataChangeHandler(DataRefAccessors.GetDataRef(this), new DataRef.onDataChangeDelegate(OnDataChanged));
        DataRefSubscriber.Subscribe(DataRefAccessors.GetDataRef(this));
        subscribed = true;
    }
}
