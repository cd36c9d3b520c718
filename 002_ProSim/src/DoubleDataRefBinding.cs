/*
 * Holds one double data ref, counted as eight bytes toward the owner's total size. Reads are
 * refreshed from Source.value, and writes are forwarded only on change.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class DoubleDataRefBinding : DataRefBindingBase
{
	private double _value1;

	internal override int ValueSize => 8;

	internal double DoubleValue
	{
		get
		{
			if (Source != null && Source.value != null)
			{
				_value1 = (double)Source.value;
			}
			return _value1;
		}
		set
		{
			// Returns when the new value equals the cache. NaN never equals itself, so writing NaN
			// always reaches Source.
			if (!(value != _value1))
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
			Source = new DataRef(DataRefName, 1124952803, pConnect, false);
			Source.onDataChange += OnDataChanged;
			Source.Update();
			subscribed = true;
		}
	}
}
