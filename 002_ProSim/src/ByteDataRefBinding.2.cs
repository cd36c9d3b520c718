/*
 * Holds one byte data ref value. Each read copies Source.value into the cache when one is present;
 * otherwise it returns the last cached byte, which starts at 0.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class ByteDataRefBinding : DataRefBindingBase
{
	private byte _value1;

	internal override int ValueSize => 1;

	internal byte ByteValue
	{
		get
		{
			if (Source != null && Source.value != null)
			{
				_value1 = (byte)Source.value;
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
		// The subscribed flag turns repeat calls into no-ops, so Source and its handler are
		// attached only once.
		if (!subscribed)
		{
			Source = new DataRef(DataRefName, 1674112395, pConnect, false);
			Source.onDataChange += OnDataChanged;
			Source.Update();
			subscribed = true;
		}
	}
}
