/// <summary>
/// Caches a string refreshed on each read from the FieldTable.ns/nt chain; there is no setter, so
/// the string can only change through that refresh.
/// </summary>
internal class StringValueBinding : DataRefBinding {
    private string _value;

    /// <summary>
    /// Zero, since a string has no fixed width.
    /// </summary>
    internal override int ValueSize => 0;

    internal string Value {
        get {
            if (FieldTable.ns.Invoke(this) != null && FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)) != null) {
                // Null is kept out of the cache by the check above, so a null result keeps the
                // previous string; a non-string object throws here.
                _value = (string)(FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)));
            }
            return _value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal override void Subscribe(ProSimSDK.DataRefDescription description, ProSimSDK.ProSimConnect connection) {
        // A second Subscribe does nothing, leaving the first registration in place.
        if (isActive) {
            return;
        }
        aq.mt.Invoke(StringLookup.aab.Invoke(description), Module1.fb<string>(-2086747701));
        aw.nb.Invoke(this, bu.aaj.Invoke(StringLookup.zz.Invoke(this), Module1.fr<int>(-317353084), connection, false));
        aw.nc.Invoke(FieldTable.ns.Invoke(this), new ProSimSDK.DataRef.onDataChangeDelegate(OnDataRefChanged));
        ap.mo.Invoke(FieldTable.ns.Invoke(this));
        isActive = true;
    }
}
