/*
 * Base for typed points that each wrap one ProSimSDK DataRef, with reflection helpers over an
 * object's non-public instance properties. GetTotalSize names each DataPoint property from its
 * DataRefAttribute and sums ValueTypeCode and positive Precision values, while MapByAttributeName
 * indexes the points by that name. Labels must be set before a subclass's Initialize, which names
 * its DataRef by Label.
 */
using ProSimSDK;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

internal abstract class DataPoint {
    private protected const int DefaultBufferSize = 50;
    private string label = string.Empty;
    private protected bool isInitialized;
    private DataRef reference;

    internal bool IsInitialized {
        get {
            return isInitialized;
        }
    }

    internal abstract int ValueTypeCode { get; }

    internal string Label {
        get {
            return label;
        }

        private protected set {
            label = value;
        }
    }

    internal DataRef Reference {
        get {
            return reference;
        }

        private protected set {
            reference = value;
        }
    }

    /// <summary>
    /// Only fills an empty label, so a label set earlier, here or by GetTotalSize, is kept.
    /// </summary>
    internal void ApplyLabel (string label) {
        if (string.Equals (this.Label, string.Empty)) {
            this.Label = label;
        }
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    internal static int GetTotalSize (Type type, object instance) {
        int valueTotal = 0;
        PropertyInfo[] array = type.GetProperties (BindingFlags.Instance | BindingFlags.NonPublic);

        for (int i = 0; i < array.Length; i++) {
            PropertyInfo propertyInfo = array[i];
            // A DataPoint property holding null fails this test and falls through to the Precision
            // branch like a plain property.
            DataPoint dataPoint = propertyInfo.GetValue (instance) as DataPoint;

            if (dataPoint != null) {
                valueTotal += dataPoint.ValueTypeCode;
                // Overwrites any label, unlike ApplyLabel; the property must carry a
                // DataRefAttribute because Name is read unchecked. Example: Double, NullableInt
                // and String points sum to 8 + 4 + 0 = 12.
                dataPoint.Label = CustomAttributeExtensions.GetCustomAttribute<DataRefAttribute> (propertyInfo).Name;
                continue;
            }

            DataRefAttribute dataRefAttribute = CustomAttributeExtensions.GetCustomAttribute<DataRefAttribute> (propertyInfo);

            if (dataRefAttribute == null) {
                continue;
            }

            int numBytes = dataRefAttribute.Precision;

            if (numBytes > 0) {
                valueTotal += numBytes;
            }

        }

        return valueTotal;
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    internal static Dictionary<string, DataPoint> MapByAttributeName (Type type, object instance) {
        Dictionary<string, DataPoint> dataPoints = new Dictionary<string, DataPoint> ();
        PropertyInfo[] array = type.GetProperties (BindingFlags.Instance | BindingFlags.NonPublic);

        for (int i = 0; i < array.Length; i++) {
            PropertyInfo propertyInfo = array[i];
            DataPoint dataPoint = propertyInfo.GetValue (instance) as DataPoint;

            if (dataPoint != null) {
                string reference = CustomAttributeExtensions.GetCustomAttribute<DataRefAttribute> (propertyInfo).Name;
                // Two properties with the same attribute name make Dictionary.Add throw
                // ArgumentException.
                dataPoints.Add (reference, dataPoint);
            }

        }

        return dataPoints;
    }

    internal abstract void Initialize (DataRefDescription dataRefDescription, ProSimConnect proSimConnection);

    /// <summary>
    /// Attached to each reference by Initialize; it is empty, so values are pulled by the typed
    /// getters.
    /// </summary>
    private protected void OnDataChanged (DataRef dataRef) {
    }
}
