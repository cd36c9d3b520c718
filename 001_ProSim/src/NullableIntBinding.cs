/*
 * Wraps one ProSim data ref as a nullable int cache, so it can tell a value never seen from zero.
 * SetValue writes without the change check.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class NullableIntValueBinding : DataRefBinding
{
	private int? intValue;

	internal override int Size => 4;

	internal int Value
	{
		get
		{
			if (this.Reference != null)
			{
				if (this.Reference.value != null)
				{
					this.intValue = (int)this.Reference.value;
				}
			}
			// Returns 0 until a value has been read or written.
			return this.intValue.GetValueOrDefault();
		}
		set
		{
			if (this.Reference == null)
			{
				return;
			}
			// Skips only a repeat of a cached value, so a first write of 0 still reaches the
			// reference.
			if (this.intValue.HasValue && value == this.intValue.GetValueOrDefault())
			{
				return;
			}
			this.intValue = new int?(value);
			this.Reference.value = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void Bind(DataRefDescription description, ProSimConnect connection)
	{
		if (this.isSubscribed)
		{
			return;
		}
		this.Reference = new DataRef(this.Name, MaxItems, connection, false);
		this.Reference.onDataChange += this.OnDataChanged;
		this.Reference.Register();
		this.isSubscribed = true;
	}

	internal void SetValue(int theVal)
	{
		if (this.Reference != null)
		{
			this.intValue = new int?(theVal);
			this.Reference.value = theVal;
		}
	}
}
