/// <summary>
/// Keeps an unsigned 64-bit value cached, refreshing it from the FieldTable.ns/nt chain on read,
/// forwarding only changes through aw.na, and running Subscribe setup once.
/// </summary>
internal class ULongValueBinding : DataRefBinding {
    private ulong _value;

    /// <summary>
    /// Eight, the width of a ulong.
    /// </summary>
    internal override int ValueSize => 8;

    internal ulong Value {
        get {
            if (FieldTable.ns.Invoke(this) != null && FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)) != null) {
                // Only a boxed ulong unboxes here; a boxed long, even a positive one like 3,
                // throws InvalidCastException.
                _value = (ulong)(FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)));
            }
            return _value;
        }
        set {
            // Assigning the cached number again, such as 0 before any update, sends nothing.
            if (value != _value) {
                _value = value;
                aw.na.Invoke(FieldTable.ns.Invoke(this), value);
            }
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal override void Subscribe(ProSimSDK.DataRefDescription description, ProSimSDK.ProSimConnect connection) {
        // isActive is set last, so a failure partway through leaves the binding inactive.
        if (isActive) {
            return;
        }
        aq.mt.Invoke(StringLookup.aab.Invoke(description), Module1.fr<string>(756388763));
        aw.nb.Invoke(this, bu.aaj.Invoke(StringLookup.zz.Invoke(this), Module1.fd<int>(-1389045917), connection, false));
        aw.nc.Invoke(FieldTable.ns.Invoke(this), new ProSimSDK.DataRef.onDataChangeDelegate(OnDataRefChanged));
        ap.mo.Invoke(FieldTable.ns.Invoke(this));
        isActive = true;
    }
}
