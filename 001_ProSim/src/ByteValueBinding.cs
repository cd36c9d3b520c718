/// <summary>
/// Mirrors the bool binding for a single byte: reads refresh the cached _value from the
/// FieldTable.ns/nt chain, changed writes go out through aw.na, and Subscribe is guarded by
/// isActive.
/// </summary>
internal class ByteValueBinding : DataRefBinding {
    private byte _value;

    /// <summary>
    /// One, the width of a byte.
    /// </summary>
    internal override int ValueSize => 1;

    internal byte Value {
        get {
            if (FieldTable.ns.Invoke(this) != null && FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)) != null) {
                // The unbox needs a boxed byte exactly; a boxed int such as 5 throws
                // InvalidCastException rather than converting.
                _value = (byte)(FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)));
            }
            return _value;
        }
        set {
            // Writing 0 before any read or earlier write is skipped, because the field already
            // holds 0.
            if (value != _value) {
                _value = value;
                aw.na.Invoke(FieldTable.ns.Invoke(this), value);
            }
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal override void Subscribe(ProSimSDK.DataRefDescription description, ProSimSDK.ProSimConnect connection) {
        // Repeat calls return here, so the change handler is registered once per binding.
        if (isActive) {
            return;
        }
        aq.mt.Invoke(StringLookup.aab.Invoke(description), Module1.fr<string>(756388749));
        aw.nb.Invoke(this, bu.aaj.Invoke(StringLookup.zz.Invoke(this), Module1.fd<int>(-1389045917), connection, false));
        aw.nc.Invoke(FieldTable.ns.Invoke(this), new ProSimSDK.DataRef.onDataChangeDelegate(OnDataRefChanged));
        ap.mo.Invoke(FieldTable.ns.Invoke(this));
        isActive = true;
    }
}
