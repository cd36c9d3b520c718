/*
 * Holds one int data ref whose cache starts empty, so the first write goes through even when it is
 * 0. IntValue reports 0 until a value is read or written.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class NullableIntDataRefBinding : DataRefBindingBase
{
	private int? _value1;

	internal override int ValueSize => 4;

	internal int IntValue
	{
		get
		{
			if (Source != null && Source.value != null)
			{
				_value1 = (int)Source.value;
			}
			return _value1.GetValueOrDefault();
		}
		set
		{
			if (Source != null)
			{
				// Skips only when a value is cached and equal. For example, with 5 cached, writing
				// 5 does nothing and writing 6 sends 6.
				if (!_value1.HasValue || value != _value1)
				{
					Source.value = value;
					_value1 = value;
				}
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void CreateSubscription(DataRefDescription dataRefDescription, ProSimConnect pConnect)
	{
		if (!subscribed)
		{
			Source = new DataRef(DataRefName, -1970947361, pConnect, false);
			Source.onDataChange += OnDataChanged;
			Source.Update();
			subscribed = true;
		}
	}

	/// <summary>
	/// Writes without the equality check, but still does nothing while Source is null.
	/// </summary>
	internal void SetValue(int value)
	{
		if (Source != null)
		{
			_value1 = value;
			Source.value = value;
		}
	}
}
