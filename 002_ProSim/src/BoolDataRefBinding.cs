/*
 * Holds one boolean data ref value. Each read refreshes a cached copy from Source.value when one
 * is present, and each write that changes the value is pushed back to it.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class BoolDataRefBinding : DataRefBindingBase
{
	private bool _value1;

	internal override int ValueSize => 1;

	internal bool BoolValue
	{
		get
		{
			if (Source != null && Source.value != null)
			{
				_value1 = (bool)Source.value;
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
			// Source is not null-checked here, so a changing write before CreateSubscription has
			// created it throws.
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
