/*
 * Wraps ProSim SDK data references in typed fields that an owning object exposes as properties
 * marked with DataRefBindingAttribute. Reflection over those properties first gives each field its
 * binding name and sums byte sizes, then builds a name-to-field lookup. Each concrete field
 * creates and subscribes its DataRef on its first Refresh, keyed by that name. Typed getters pull
 * the current value from the DataRef and cache it, and setters push changes back through it.
 * Refresh builds the DataRef from Key, which stays empty until InitializeName runs during
 * CountDataFields.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ProSimSDK;

internal abstract class DataField
{
    private protected const int MaxAttempts = 50;

    /// <summary>
    /// Set by the first Refresh in each subclass so that later Refresh calls return early, leaving
    /// one DataRef per field.
    /// </summary>
    private protected bool isSubscribed;

    private DataRef _source;

    /// <summary>
    /// Starts empty, which InitializeName treats as "no name assigned yet".
    /// </summary>
    private string _key = string.Empty;

    internal abstract int ValueSize { get; }

    internal abstract void Refresh(DataRefDescription item, ProSimConnect connect);

    internal bool Subscribed
    {
        get
        {
            return isSubscribed;
        }
    }

    internal string Key
    {
        get
        {
            return _key;
        }
        private protected set
        {
            _key = value;
        }
    }

    internal DataRef Source
    {
        get
        {
            return _source;
        }
        private protected set
        {
            _source = value;
        }
    }

    /// <summary>
    /// Only the first name sticks, so repeated counting passes over the same instance never rename
    /// a field that is already bound.
    /// </summary>
    internal void InitializeName(string name)
    {
        if (Key == string.Empty)
            Key = name;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int CountDataFields(Type type, object instance)
    {
        int total = 0;
        // Non-public instance properties are included so that internal bound properties are found
        // too.
        PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        for (int i = 0; i < properties.Length; i++)
        {
            PropertyInfo property = properties[i];
            DataRefBindingAttribute binding = property.GetCustomAttribute<DataRefBindingAttribute>();
            if (binding == null)
                continue;
            string name = binding.Name;
            // The "as" cast yields null when the property holds null or a non-field value, and
            // such a property then adds only its attribute Size.
            DataField field = property.GetValue(instance) as DataField;

            if (field != null)
            {
                field.InitializeName(name);
                total += field.ValueSize;
            }

            // Example: a DoubleDataField property with Size 4 adds 8 + 4 = 12, or just 8 when
            // IgnoreSize is set; a non-field property with Size 2 adds 2; a Size of zero or less
            // adds nothing.
            if (!binding.IgnoreSize)
            {
                int extra = binding.Size;
                if (extra > 0)
                    total += extra;
            }
        }

        return total;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Dictionary<string, DataField> MapDataFields(Type type, object instance)
    {
        Dictionary<string, DataField> fields = new Dictionary<string, DataField>();
        // Only properties whose value is a DataField enter the map, unlike counting, which also
        // sizes attribute-only properties.
        PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        for (int i = 0; i < properties.Length; i++)
        {
            PropertyInfo property = properties[i];
            DataField field = property.GetValue(instance) as DataField;

            if (field != null)
            {
                // Every DataField-valued property must carry DataRefBindingAttribute because Name
                // is read with no null check, and Dictionary.Add throws ArgumentException when two
                // properties share a binding name.
                string name = property.GetCustomAttribute<DataRefBindingAttribute>().Name;
                fields.Add(name, field);
            }
        }

        return fields;
    }

    private protected void HandleDataChange(DataRef dataRef)
    {
    }
}

/// <summary>
/// Single-byte field, counted as 1 byte in CountDataFields.
/// </summary>
internal class ByteDataField : DataField
    {
        /// <summary>
        /// Caches the last value read or written, and is returned as is while Source is missing or
        /// holds null.
        /// </summary>
        byte _value;

        internal override int ValueSize
        {
            get
            {
                return 1;
            }
        }

        internal byte ByteValue
        {
            get
            {
                // The cast unboxes, so the DataRef value must be a boxed byte exactly; any other
                // boxed type throws InvalidCastException.
                if (Source != null)
                    if (Source.value != null)
                        _value = (byte)Source.value;

                return _value;
            }
            set
            {
                // A value equal to the cache is not sent. Source is used without a null check, so
                // Refresh must have run before the first differing assignment.
                if (value != _value)
                {
                    _value = value;
                    Source.value = value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Refresh(DataRefDescription item, ProSimConnect connect)
        {
            if (isSubscribed)
                return;

            // The DataRef is named by Key, so the field must have received its binding name first.
            Source = new DataRef(Key, 100, connect, false);
            Source.onDataChange += new DataRef.onDataChangeDelegate(HandleDataChange);
            Source.Subscribe();
            isSubscribed = true;
        }
    }

internal class DoubleDataField : DataField
    {
        /// <summary>
        /// Cache for the last value seen or set, returned when Source has no value.
        /// </summary>
        double _value;

        internal override int ValueSize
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
                if (Source != null)
                    if (Source.value != null)
                        _value = (double)Source.value;

                return _value;
            }
            set
            {
                if (value != _value)
                {
                    _value = value;
                    // Only changed values reach the DataRef. Source must already exist, as with
                    // the byte field.
                    Source.value = value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Refresh(DataRefDescription item, ProSimConnect connect)
        {
            if (!isSubscribed)
            {
                Source = new DataRef(Key, 100, connect, false);
                Source.onDataChange += new DataRef.onDataChangeDelegate(HandleDataChange);
                Source.Subscribe();
                isSubscribed = true;
            }
        }
    }

internal class BoolDataField : DataField
    {
        bool _value;

        internal override int ValueSize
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
                if (Source != null)
                    if (Source.value != null)
                        _value = (bool)Source.value;
                
                return _value;
            }
            set
            {
                if (value != _value)
                {
                    _value = value;
                    Source.value = value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Refresh(DataRefDescription item, ProSimConnect connect)
        {
            if (!isSubscribed)
            {
                Source = new DataRef(Key, 100, connect, false);
                Source.onDataChange += new DataRef.onDataChangeDelegate(HandleDataChange);
                Source.Subscribe();
                isSubscribed = true;
            }
        }
    }

internal class ULongDataField : DataField
    {
        ulong _value;

        internal override int ValueSize
        {
            get
            {
                return 8;
            }
        }

        internal ulong ULongValue
        {
            get
            {
                if (Source != null)
                    if (Source.value != null)
                        _value = (ulong)Source.value;

                return _value;
            }
            set
            {
                if (value != _value)
                {
                    _value = value;
                    Source.value = value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Refresh(DataRefDescription item, ProSimConnect connect)
        {
            if (!isSubscribed)
            {
                Source = new DataRef(Key, 100, connect, false);
                Source.onDataChange += new DataRef.onDataChangeDelegate(HandleDataChange);
                Source.Subscribe();
                
                isSubscribed = true;
            }
        }
    }

internal class NullableIntDataField : DataField
    {
        /// <summary>
        /// Nullable so the setter can tell "never set or read" apart from a real zero.
        /// </summary>
        int? _value;

        internal override int ValueSize
        {
            get
            {
                return 4;
            }
        }

        internal int NullableIntValue
        {
            get
            {
                if (Source != null)
                    if (Source.value != null)
                        _value = (int)Source.value;

                // Returns 0 when nothing has been read or written yet.
                return _value.GetValueOrDefault();
            }
            set
            {
                // Unlike the other setters, this one silently ignores writes until Refresh has
                // created Source.
                if (Source != null)
                {
                    // Example: with nothing cached, setting 0 still pushes 0 because HasValue is
                    // false; once 0 is cached, setting 0 again is skipped.
                    if (!_value.HasValue || value != _value)
                    {
                        _value = value;
                        Source.value = value;
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the value even when it equals the cache, for cases where the change check must be
        /// bypassed; it still requires Source.
        /// </summary>
        internal void SetIntValue(int value)
        {
            if (Source != null)
            {
                _value = value;
                Source.value = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Refresh(DataRefDescription item, ProSimConnect connect)
        {
            if (!isSubscribed)
            {
                Source = new DataRef(Key, 100, connect, false);
                Source.onDataChange += new DataRef.onDataChangeDelegate(HandleDataChange);
                Source.Subscribe();
                isSubscribed = true;
            }
        }
    }

internal class StringDataField : DataField
    {
        string _value;

        internal override int ValueSize
        {
            get
            {
                // Zero size means a string property adds only its attribute Size to the
                // CountDataFields total.
                return 0;
            }
        }

        /// <summary>
        /// Read-only, so strings flow only from the DataRef into this field.
        /// </summary>
        internal string StringValue
        {
            get
            {
                if (Source != null)
                    if (Source.value != null)
                        _value = (string)Source.value;

                return _value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Refresh(DataRefDescription item, ProSimConnect connect)
        {
            // Returns early once subscribed, the same guard as the other fields in early-return
            // form.
            if (isSubscribed)
                return;

            Source = new DataRef(Key, 100, connect, false);
            Source.onDataChange += new DataRef.onDataChangeDelegate(HandleDataChange);
            Source.Subscribe();
            isSubscribed = true;
        }
    }
