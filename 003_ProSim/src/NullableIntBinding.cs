/*
 * Binds one int data reference, four bytes in size totals, with a nullable cache that separates
 * 'no value yet' from zero.
 */
using System.Runtime.CompilerServices;

internal class NullableIntBinding : DataRefBinding
{
	private int? currentValue;
	internal override int Size
	{
		get
		{
			return 4;
		}
	}
	internal int IntValue
	{
		get
		{
			if (DataReference != null && DataReference.value != null)
			{
				currentValue = new int?((int)DataReference.value);
			}
			return currentValue.GetValueOrDefault();
		}
		set
		{
			if (DataReference == null)
			{
				return;
			}
			// With an empty cache the write always goes through, so a first write of 0 is not
			// dropped as unchanged.
			if (currentValue.HasValue && value == currentValue.Value)
			{
				return;
			}
			currentValue = new int?(value);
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
		DataReference = new ProSimSDK.DataRef(DisplayName, Module1.ff<int>(869652229), connection, false);
		DataReference.onDataChange += OnDataChange;
		DataReference.Register();
		isSubscribed = true;
	}

	/// <summary>
	/// Sends the value even when it matches the cache, unlike the setter.
	/// </summary>
	internal void WriteValue(int newValue)
	{
		if (DataReference != null)
		{
			currentValue = new int?(newValue);
			DataReference.value = newValue;
		}
	}
}
