/*
 * Binds one byte-sized simulator value, created by Subscribe only for BYTE descriptions; Value
 * caches the byte, refreshing it from the DataRef when that holds a value and writing back only
 * values that changed.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

class ByteDataRefBinding : DataRefBinding {

    byte currentValue;
    internal byte Value { get { if (DataReference != null && DataReference.value != null) currentValue = (byte)DataReference.value; return currentValue; } set { if (value != currentValue) { currentValue = value; if (DataReference != null) DataReference.value = (object)value; } } }
    internal override int ByteSize { get => 1; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Subscribe(DataRefDescription description, ProSimConnect connection) {
        // This guard keeps repeated calls from attaching a second change handler.
        if (isSubscribed) return;
        if (description.Type == "BYTE") {
            DataReference = new DataRef(Text, DefaultInterval, connection, false);
            DataReference.onDataChange += OnDataChanged;
            DataReference.RequestSetOnProSim();
            isSubscribed = true;
        }
    }
}
