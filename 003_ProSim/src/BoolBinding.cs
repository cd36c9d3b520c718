/*
 * Exposes one boolean data reference as a cached value: reads refresh the cache from the
 * reference, writes update both, and Subscribe creates and registers the reference once.
 */
using System.Runtime.CompilerServices;

internal class BoolBinding : DataRefBinding
{
	private bool currentValue;
	internal override int Size
	{
		get
		{
			return 1;
		}
	}
	internal bool BoolValue
	{
		get
		{
			// Without a reference or value, the last cached value, initially false, is returned.
			if (DataReference != null && DataReference.value != null)
			{
				currentValue = (bool)DataReference.value;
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
		DataReference = new ProSimSDK.DataRef(DisplayName, Module1.fb<int>(-592587684), connection, false);
		DataReference.onDataChange += OnDataChange;
		DataReference.Register();
		isSubscribed = true;
	}
}
