/*
 * Holds one unsigned 64-bit data ref value, counted as eight bytes, with the same read-refresh and
 * write-on-change cache as the other bindings.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class ULongDataRefBinding : DataRefBindingBase
{
	private ulong _value1;

	internal override int ValueSize => 8;

	internal ulong ULongValue
	{
		get
		{
			if (Source != null && Source.value != null)
			{
				// Unboxing requires the stored object to be exactly a ulong; any other boxed
				// numeric type throws InvalidCastException.
				_value1 = (ulong)Source.value;
			}
			return _value1;
		}
		set
		{
			if (value == _value1)
			{
				return;
			}
			_value1 = value;
			Source.value = _value1;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void CreateSubscription(DataRefDescription dataRefDescription, ProSimConnect pConnect)
	{
		if (!subscribed)
		{
			Source = new DataRef(DataRefName, 203597649, pConnect, false);
			Source.onDataChange += OnDataChanged;
			Source.Update();
			subscribed = true;
		}
	}
}
