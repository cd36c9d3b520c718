/*
 * Exposes one string data reference read-only; its Size of 0 means it adds nothing to size totals
 * unless its attribute gives a positive size.
 */
using System.Runtime.CompilerServices;

internal class StringBinding : DataRefBinding
{
	private string currentValue;
	internal override int Size
	{
		get
		{
			return 0;
		}
	}
	internal string StringValue
	{
		get
		{
			if (DataReference != null && DataReference.value != null)
			{
				currentValue = (string)DataReference.value;
			}
			// Stays null until the reference first holds a non-null value.
			return currentValue;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void Subscribe(ProSimSDK.DataRefDescription description, ProSimSDK.ProSimConnect connection)
	{
		if (isSubscribed)
		{
			return;
		}
		DataReference = new ProSimSDK.DataRef(DisplayName, Module1.ez<int>(1225374376), connection, false);
		DataReference.onDataChange += OnDataChange;
		DataReference.Register();
		isSubscribed = true;
	}
}
