/*
 * Holds one unsigned 64-bit value for ProSimSDK, 8 bytes per ByteSize, with a cached read and a
 * change-only write like the other numeric bindings.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class ULongDataRef : DataRefBinding
{
	private ulong currentValue;

	internal override int ByteSize
	{
		get
		{
			return 8;
		}
	}

	internal ulong Value
	{
		get
		{
			if (KeyTable.Slot2.Invoke(this) != null && KeyTable.Slot3.Invoke(KeyTable.Slot2.Invoke(this)) != null)
			{
				// Unboxing needs exactly a ulong; a boxed long or int would throw
				// InvalidCastException.
				currentValue = (ulong)KeyTable.Slot3.Invoke(KeyTable.Slot2.Invoke(this));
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
		// Calls after a completed subscribe return here without registering OnDataChanged again.
		if (isSubscribed)
		{
			return;
		}
		WindowTable.Instance.Invoke(SegmentTable.Item3.Invoke(description), Module1.fm<string>(368632749));
		FlagTable.Item3.Invoke(this, ColorTable.Instance.Invoke(SegmentTable.Item1.Invoke(this), Module1.fc<int>(-1206492090), connection, false));
		FlagTable.Item4.Invoke(KeyTable.Slot2.Invoke(this), new DataRef.onDataChangeDelegate(OnDataChanged));
		PathTable.Item5.Invoke(KeyTable.Slot2.Invoke(this));
		isSubscribed = true;
	}
}
