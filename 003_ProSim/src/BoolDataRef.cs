/*
 * Holds one boolean for ProSimSDK, cached in currentValue. Reads refresh the cache through
 * KeyTable.Slot2 and KeyTable.Slot3 when both give non-null, else return the last cached value.
 * Writes go out only when they differ from the cache.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class BoolDataRef : DataRefBinding
{
	private bool currentValue;

	internal override int ByteSize
	{
		get
		{
			return 1;
		}
	}

	internal bool Value
	{
		get
		{
			if (KeyTable.Slot2.Invoke(this) != null && KeyTable.Slot3.Invoke(KeyTable.Slot2.Invoke(this)) != null)
			{
				// The cast unboxes, so the stored object must be exactly a bool; any other boxed
				// type throws InvalidCastException.
				currentValue = (bool)KeyTable.Slot3.Invoke(KeyTable.Slot2.Invoke(this));
			}
			return currentValue;
		}
		set
		{
			if (value != currentValue)
			{
				currentValue = value;
				FlagTable.Item2.Invoke(KeyTable.Slot2.Invoke(this), value);
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
	{
		if (isSubscribed)
		{
			return;
		}
		WindowTable.Instance.Invoke(SegmentTable.Item3.Invoke(description), Module1.fa<string>(-1635124784));
		FlagTable.Item3.Invoke(this, ColorTable.Instance.Invoke(SegmentTable.Item1.Invoke(this), Module1.fq<int>(1572972820), connection, false));
		FlagTable.Item4.Invoke(KeyTable.Slot2.Invoke(this), new DataRef.onDataChangeDelegate(OnDataChanged));
		PathTable.Item5.Invoke(KeyTable.Slot2.Invoke(this));
		// Set only after every call above returns, so a throw leaves the flag false and the next
		// Subscribe repeats all steps.
		isSubscribed = true;
	}
}
