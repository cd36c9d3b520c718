/*
 * Wraps ProSim data refs in typed bindings that an owning object exposes as properties.
 * CountBoundProperties and MapBoundProperties use reflection to find every property whose current
 * value is a ValueBinding and read its DataRefAttribute. CountBoundProperties also copies the
 * attribute's ProSimName into each binding's DisplayText, and Subscribe later uses that text as
 * the SDK data ref name. That makes the call order significant: names must be assigned before
 * Subscribe runs. Each subclass getter refreshes a cached value from Source.value, and its setter
 * writes back only when the value changes.
 */
using ProSimSDK;
using System;
using System.Collections.Generic;
using System.Reflection;

abstract class ValueBinding
{
    /// <summary>
    /// Passed to the constructor of every SDK DataRef that the subclasses create in Subscribe.
    /// </summary>
    private protected const int UpdateLimit = 50;

    /// <summary>
    /// Each subclass's contribution to the total from CountBoundProperties: 1 for byte and bool, 4
    /// for int, 8 for double and ulong, and 0 for string.
    /// </summary>
    internal abstract int ValueKind { get; }

    internal abstract void Subscribe(DataRefDescription description, ProSimConnect connection);


    // This is for detecting data refs that weren't found:
    internal bool IsSubscribed => isRegisted;
    /// <summary>
    /// Set only after Register returns, so if Register throws, the flag stays false and a later
    /// Subscribe call tries again.
    /// </summary>
    private protected bool isRegisted = false;


    internal string DisplayText { get => _ref; private protected set => _ref = value; }
    string _ref = string.Empty;

    /// <summary>
    /// Assigns only while the text is still empty, so the first name given wins.
    /// CountBoundProperties skips this method and writes DisplayText directly, so it overwrites any
    /// earlier name.
    /// </summary>
    internal void SetText(string v)
    {
        if (DisplayText == string.Empty)
        {
            DisplayText = v;
        }
    }


    // This is for receiving data ref signals:
    internal ProSimSDK.DataRef Source { get => dataRef; private protected set => dataRef = value; }
    ProSimSDK.DataRef dataRef = null;


    /// <summary>
    /// Sums the attribute's Connections, counting it only when it is above zero, and adds ValueKind
    /// unless SenderOnly is set. Example: a DoubleBinding with Connections = 2 that is not
    /// sender-only adds 2 + 8 = 10. Properties holding null or a non-binding are skipped. Every
    /// binding-valued property needs a DataRefAttribute, because the attribute is dereferenced
    /// without a check.
    /// </summary>
    internal static int CountBoundProperties(Type thisType, object thisObj)
    {
        int _connectionCounter = 0;
        // Includes non-public instance properties, so private binding properties are counted too.
        var props = thisType.GetProperties(System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
        for (int i = 0; i < props.Length; i++)
        {
            var prop = props[i];
            ValueBinding dataRef = prop.GetValue(thisObj) as ValueBinding;

            if (dataRef != null)
            {
                DataRefAttribute access = prop.GetCustomAttribute<DataRefAttribute>();

                int connections = access.Connections;
                if (connections > 0)
                {
                    _connectionCounter += connections;
                }

                var name = access.ProSimName;
                // This is the name that Subscribe later passes to the SDK DataRef.
                dataRef.DisplayText = name;

                if (access.SenderOnly == false)
                {
                    _connectionCounter += dataRef.ValueKind;
                }
            }
        }

        return _connectionCounter;
    }


    // This is for discovering data refs by name:
    internal static Dictionary<string, ValueBinding> MapBoundProperties(Type thisType, object thisObj)
    {
        Dictionary<string, ValueBinding> _dataRefs = new Dictionary<string, ValueBinding>();
        var props = thisType.GetProperties(System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
        for (int i = 0; i < props.Length; i++)
        {
            var prop = props[i];
            ValueBinding dataRef = prop.GetValue(thisObj) as ValueBinding;

            if (dataRef != null)
            {
                var name = prop.GetCustomAttribute<DataRefAttribute>().ProSimName;
                _dataRefs.Add(name, dataRef);
            }
        }

        return _dataRefs;
    }

    private protected void OnDataChanged(ProSimSDK.DataRef d)
    {
    }
}

class ByteBinding : ValueBinding
{
    internal override int ValueKind => 1;

    byte _val;
    internal byte ByteValue
    {
        get
        {
            // The value is unboxed, so the boxed value in Source.value must be exactly a byte, or
            // the cast throws InvalidCastException. When there is no source or value, the last
            // cached value is returned. The other typed getters follow the same pattern.
            if (Source != null && Source.value != null)
            {
                _val = (byte)Source.value;
            }
            return _val;
        }
        set
        {
            // Comparing with the cache avoids sending unchanged values to ProSim.
            if (value != _val)
            {
                _val = value;
                Source.value = value;
            }
        }
    }

    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        // Makes repeated calls no-ops, so one binding never registers twice.
        if (isRegisted) return;

        Source = new ProSimSDK.DataRef(DisplayText, UpdateLimit, connection, false);
        Source.onDataChange += OnDataChanged;
        Source.Register();
        isRegisted = true;
    }
}

class DoubleBinding : ValueBinding
{
    internal override int ValueKind => 8;

    double _val;
    internal double DoubleValue
    {
        get
        {
            if (Source != null && Source.value != null)
            {
                _val = (double)Source.value;
            }
            return _val;
        }
        set
        {
            if (value != _val)
            {
                _val = value;
                Source.value = value;
            }
        }
    }

    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (isRegisted) return;

        Source = new ProSimSDK.DataRef(DisplayText, UpdateLimit, connection, false);
        Source.onDataChange += OnDataChanged;
        Source.Register();
        isRegisted = true;
    }
}

class BoolBinding : ValueBinding
{
    internal override int ValueKind => 1;

    bool _val;
    internal bool BoolValue
    {
        get
        {
            if (Source != null && Source.value != null)
            {
                _val = (bool)Source.value;
            }
            return _val;
        }
        set
        {
            if (value != _val)
            {
                _val = value;
                Source.value = value;
            }
        }
    }

    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (isRegisted) return;

        Source = new ProSimSDK.DataRef(DisplayText, UpdateLimit, connection, false);
        Source.onDataChange += OnDataChanged;
        Source.Register();
        isRegisted = true;
    }
}

class UlongBinding : ValueBinding
{
    internal override int ValueKind => 8;

    ulong _val;
    internal ulong UlongValue
    {
        get
        {
            if (Source != null && Source.value != null)
            {
                _val = (ulong)Source.value;
            }
            return _val;
        }
        set
        {
            if (value != _val)
            {
                _val = value;
                Source.value = value;
            }
        }
    }

    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (isRegisted) return;

        Source = new ProSimSDK.DataRef(DisplayText, UpdateLimit, connection, false);
        Source.onDataChange += OnDataChanged;
        Source.Register();
        isRegisted = true;
    }
}

class IntBinding : ValueBinding
{
    internal override int ValueKind => 4;

    /// <summary>
    /// Kept nullable so the first write always reaches Source, even when it equals the default 0.
    /// </summary>
    int? _val = null;
    internal int IntValue
    {
        get
        {
            if (Source != null && Source.value != null)
            {
                _val = (int)Source.value;
            }
            return _val.GetValueOrDefault();
        }
        set
        {
            // Writes are dropped while there is no Source, so the cache stays unset until
            // subscription.
            if (Source != null)
            {
                if (!_val.HasValue || value != _val)
                {
                    _val = value;
                    Source.value = value;
                }
            }
        }
    }

    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (isRegisted) return;

        Source = new ProSimSDK.DataRef(DisplayText, UpdateLimit, connection, false);
        Source.onDataChange += OnDataChanged;
        Source.Register();
        isRegisted = true;
    }

    /// <summary>
    /// Unlike the IntValue setter, this writes even when the value is unchanged, which forces a
    /// resend.
    /// </summary>
    internal void SetIntValue(int v)
    {
        if (Source != null)
        {
            _val = v;
            Source.value = v;
        }
    }
}

class StringBinding : ValueBinding
{
    internal override int ValueKind => 0;

    string _val;
    /// <summary>
    /// Read-only: this binding has no setter, so string refs are only received.
    /// </summary>
    internal string StringValue
    {
        get
        {
            if (Source != null && Source.value != null)
            {
                _val = (string)Source.value;
            }
            return _val;
        }
    }

    internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
    {
        if (isRegisted) return;

        Source = new ProSimSDK.DataRef(DisplayText, UpdateLimit, connection, false);
        Source.onDataChange += OnDataChanged;
        Source.Register();
        isRegisted = true;
    }
}
