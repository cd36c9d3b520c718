/*
 * Holds one double for ProSimSDK, with ByteSize 8, the same cached read as the other bindings and
 * a write sent only on change.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class DoubleDataRef : DataRefBinding
{
	private double currentValue;

	internal override int ByteSize
	{
		get
		{
			return 8;
		}
	}

	internal double Value
	{
		get
		{
			if (KeyTable.Slot2.Invoke(this) != null && KeyTable.Slot3.Invoke(KeyTable.Slot2.Invoke(this)) != null)
			{
				currentValue = (double)KeyTable.Slot3.Invoke(KeyTable.Slot2.Invoke(this));
			}
			return currentValue;
		}
		set
		{
			// Compares with the cache, which starts at 0.0, so writing 0.0 before any read or
			// write sends nothing.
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
		WindowTable.Instance.Invoke(SegmentTable.Item3.Invoke(description), Module1.fi<string>(1445048451));
		FlagTable.Item3.Invoke(this, ColorTable.Instance.Invoke(SegmentTable.Item1.Invoke(this), Module1.fo<int>(1073741861), connection, false));
		FlagTable.Item4.Invoke(KeyTable.Slot2.Invoke(this), new DataRef.onDataChangeDelegate(OnDataChanged));
		PathTable.Item5.Invoke(KeyTable.Slot2.Invoke(this));
		// Set last, so if any call above throws, the flag stays false and a later Subscribe
		// retries every step.
		isSubscribed = true;
	}
}
