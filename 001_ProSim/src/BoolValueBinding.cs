/// <summary>
/// Holds a bool in _value that each get refreshes from FieldTable.nt applied to
/// FieldTable.ns(this), and that a changed set passes on through aw.na, while Subscribe runs its
/// four setup calls once.
/// </summary>
internal class BoolValueBinding : DataRefBinding {
    private bool _value;

    internal override int ValueSize => 1;

    internal bool Value {
        get {
            // The cache is overwritten only when both results are non-null; otherwise the last
            // stored value, false before any read or write, is returned.
            if (FieldTable.ns.Invoke(this) != null && FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)) != null) {
                _value = (bool)(FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)));
            }
            return _value;
        }
        set {
            // Equal values are dropped, so setting false before anything is stored never reaches
            // aw.na.
            if (value != _value) {
                _value = value;
                aw.na.Invoke(FieldTable.ns.Invoke(this), value);
            }
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal override void Subscribe(ProSimSDK.DataRefDescription description, ProSimSDK.ProSimConnect connection) {
        // isActive is set only after all four calls return, so a call that throws leaves a later
        // Subscribe free to retry.
        if (isActive) {
            return;
        }
        aq.mt.Invoke(StringLookup.aab.Invoke(description), Module1.ff<string>(712070357));
        aw.nb.Invoke(this, bu.aaj.Invoke(StringLookup.zz.Invoke(this), Module1.fd<int>(-1389045917), connection, false));
        aw.nc.Invoke(FieldTable.ns.Invoke(this), new ProSimSDK.DataRef.onDataChangeDelegate(OnDataRefChanged));
        ap.mo.Invoke(FieldTable.ns.Invoke(this));
        isActive = true;
    }
}
