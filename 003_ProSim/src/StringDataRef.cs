/*
 * Exposes one string from ProSimSDK as a read-only binding: there is no setter, and ByteSize
 * reports 0. The getter keeps the last non-null value, so a later null read still returns that
 * earlier string.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class StringDataRef : DataRefBinding
{
	private string currentValue;

	internal override int ByteSize
	{
		get
		{
			return 0;
		}
	}

	internal string Value
	{
		get
		{
			if (KeyTable.Slot2.Invoke(this) != null && KeyTable.Slot3.Invoke(KeyTable.Slot2.Invoke(this)) != null)
			{
				currentValue = (string)KeyTable.Slot3.Invoke(KeyTable.Slot2.Invoke(this));
			}
			// Null until the first read that finds a non-null value.
			return currentValue;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
	{
		if (isSubscribed)
		{
			return;
		}
		WindowTable.Instance.Invoke(SegmentTable.Item3.Invoke(description), Module1.fe<string>(1250889796));
		FlagTable.Item3.Invoke(this, ColorTable.Instance.Invoke(SegmentTable.Item1.Invoke(this), Module1.fq<int>(1572972820), connection, false));
		FlagTable.Item4.Invoke(KeyTable.Slot2.Invoke(this), new DataRef.onDataChangeDelegate(OnDataChanged));
		PathTable.Item5.Invoke(KeyTable.Slot2.Invoke(this));
		isSubscribed = true;
	}
}
