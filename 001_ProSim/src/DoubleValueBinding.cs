/// <summary>
/// Caches a double, refreshing it on each read when both FieldTable lookups yield non-null and
/// sending only changed values on to aw.na; Subscribe does its setup once per binding.
/// </summary>
internal class DoubleValueBinding : DataRefBinding {
    private double _value;

    /// <summary>
    /// Eight, the width of a double.
    /// </summary>
    internal override int ValueSize => 8;

    internal double Value {
        get {
            if (FieldTable.ns.Invoke(this) != null && FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)) != null) {
                // A non-null result that is not a boxed double, such as a boxed float, makes this
                // unbox throw.
                _value = (double)(FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)));
            }
            return _value;
        }
        set {
            // Because NaN != NaN is true, assigning NaN forwards every time, even when NaN is
            // already cached.
            if (value != _value) {
                _value = value;
                aw.na.Invoke(FieldTable.ns.Invoke(this), value);
            }
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal override void Subscribe(ProSimSDK.DataRefDescription description, ProSimSDK.ProSimConnect connection) {
        // Setup is skipped once active; isActive flips only after the setup calls all return.
        if (isActive) {
            return;
        }
        aq.mt.Invoke(StringLookup.aab.Invoke(description), Module1.fl<string>(-1083184465));
        aw.nb.Invoke(this, bu.aaj.Invoke(StringLookup.zz.Invoke(this), Module1.fj<int>(-2082136151), connection, false));
        aw.nc.Invoke(FieldTable.ns.Invoke(this), new ProSimSDK.DataRef.onDataChangeDelegate(OnDataRefChanged));
        ap.mo.Invoke(FieldTable.ns.Invoke(this));
        isActive = true;
    }
}
