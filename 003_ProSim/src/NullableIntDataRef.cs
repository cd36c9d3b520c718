/*
 * Holds one int for ProSimSDK, cached as int? so that "nothing read or written yet" differs from
 * zero. Reads refresh the cache as the other bindings do. Both Value and AssignValue write only
 * when KeyTable.Slot2 gives a non-null object.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class NullableIntDataRef : DataRefBinding
{
	private int? currentValue;

	internal override int ByteSize
	{
		get
		{
			return 4;
		}
	}

	internal int Value
	{
		get
		{
			if (KeyTable.Slot2.Invoke(this) != null && KeyTable.Slot3.Invoke(KeyTable.Slot2.Invoke(this)) != null)
			{
				currentValue = new int?((int)KeyTable.Slot3.Invoke(KeyTable.Slot2.Invoke(this)));
			}
			// Before any successful read or write the cache is empty and 0 is returned.
			return currentValue.GetValueOrDefault();
		}
		set
		{
			if (KeyTable.Slot2.Invoke(this) != null)
			{
				// The first write always goes out, even 0; after that, only changes do, e.g.
				// setting 5 twice sends once.
				if (!currentValue.HasValue || value != currentValue.GetValueOrDefault())
				{
					currentValue = new int?(value);
					FlagTable.Item2.Invoke(KeyTable.Slot2.Invoke(this), value);
				}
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
		WindowTable.Instance.Invoke(SegmentTable.Item3.Invoke(description), Module1.fm<string>(368632744));
		FlagTable.Item3.Invoke(this, ColorTable.Instance.Invoke(SegmentTable.Item1.Invoke(this), Module1.fk<int>(203194810), connection, false));
		FlagTable.Item4.Invoke(KeyTable.Slot2.Invoke(this), new DataRef.onDataChangeDelegate(OnDataChanged));
		PathTable.Item5.Invoke(KeyTable.Slot2.Invoke(this));
		isSubscribed = true;
	}

	/// <summary>
	/// Skips the change check, so the value is sent even when it equals the cache.
	/// </summary>
	internal void AssignValue(int newValue)
	{
		if (KeyTable.Slot2.Invoke(this) != null)
		{
			currentValue = new int?(newValue);
			FlagTable.Item2.Invoke(KeyTable.Slot2.Invoke(this), newValue);
		}
	}
}
