/// <summary>
/// Stores an int that may still be unset, exposing it as a plain int; the setter and WriteValue
/// both require FieldTable.ns(this) to be non-null before they update the cache and call aw.na.
/// </summary>
internal class NullableIntValueBinding : DataRefBinding {
	private int? _value;

	internal override int ValueSize => 4;

	internal int Value {
		get {
			if (FieldTable.ns.Invoke(this) != null && FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)) != null) {
				_value = (int?)(FieldTable.nt.Invoke(FieldTable.ns.Invoke(this)));
			}
			// Before any value arrives this yields 0, so an unset binding and a stored 0 read the
			// same.
			return (_value).GetValueOrDefault();
		}
		set {
			// With nothing stored, even 0 is sent, since 0 != null is true; when
			// FieldTable.ns(this) is null the cache is also left untouched.
			if (FieldTable.ns.Invoke(this) != null && (!_value.HasValue || value != _value)) {
				_value = (int?)(value);
				aw.na.Invoke(FieldTable.ns.Invoke(this), (value));
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal override void Subscribe(ProSimSDK.DataRefDescription description, ProSimSDK.ProSimConnect connection) {
		if (isActive) {
			return;
		}
		aq.mt.Invoke(StringLookup.aab.Invoke(description), Module1.ff<string>(1476355439));
		aw.nb.Invoke(this, bu.aaj.Invoke(StringLookup.zz.Invoke(this), Module1.fl<int>(-1841587652), connection, false));
		aw.nc.Invoke(FieldTable.ns.Invoke(this), new ProSimSDK.DataRef.onDataChangeDelegate(OnDataRefChanged));
		ap.mo.Invoke(FieldTable.ns.Invoke(this));
		isActive = true;
	}

	/// <summary>
	/// Unlike the setter, this sends the value even when it equals the cached one, e.g. writing 7
	/// twice calls aw.na twice.
	/// </summary>
	internal void WriteValue(int value) {
		if (FieldTable.ns.Invoke(this) != null) {
			_value = (int?)(value);
			aw.na.Invoke(FieldTable.ns.Invoke(this), (value));
		}
	}
}
