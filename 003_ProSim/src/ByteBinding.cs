/*
 * Wraps one byte data reference, counted as one byte in size totals, caching its value on read and
 * writing through only on change.
 */
using System.Runtime.CompilerServices;

internal class ByteBinding : DataRefBinding
{
	private byte currentValue;
	internal override int Size
	{
		get
		{
			return 1;
		}
	}
	internal byte ByteValue
	{
		get
		{
			if (DataReference != null && DataReference.value != null)
			{
				currentValue = (byte)DataReference.value;
			}
			return currentValue;
		}
		set
		{
			// Writes equal to the cached value are skipped, so the reference is only updated on a
			// real change.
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
		DataReference = new ProSimSDK.DataRef(DisplayName, Module1.ex<int>(35460507), connection, false);
		DataReference.onDataChange += OnDataChange;
		DataReference.Register();
		isSubscribed = true;
	}
}
