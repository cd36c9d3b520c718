/*
 * Binds one double data reference, eight bytes in size totals, caching the value on read and
 * writing it through only when it differs from the cache.
 */
using System.Runtime.CompilerServices;

internal class DoubleBinding : DataRefBinding
{
	private double currentValue;
	internal override int Size
	{
		get
		{
			return 8;
		}
	}
	internal double DoubleValue
	{
		get
		{
			if (DataReference != null && DataReference.value != null)
			{
				currentValue = (double)DataReference.value;
			}
			return currentValue;
		}
		set
		{
			if (value == currentValue)
			{
				return;
			}
			currentValue = value;
			DataReference.value = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void Subscribe(ProSimSDK.DataRefDescription description, ProSimSDK.ProSimConnect connection)
	{
		if (isSubscribed)
		{
			return;
		}
		// Built from the current DisplayName, so a later name change does not reach the reference.
		DataReference = new ProSimSDK.DataRef(DisplayName, Module1.ev<int>(-1615677114), connection, false);
		DataReference.onDataChange += OnDataChange;
		DataReference.Register();
		isSubscribed = true;
	}
}
