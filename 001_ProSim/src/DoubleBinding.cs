/*
 * Wraps one ProSim data ref as a cached double, refreshed on each read while the server holds a
 * value.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class DoubleValueBinding : DataRefBinding
{
	private double doubleValue;

	/// <summary>
	/// Adds eight units to ComputeTotalSize unless the attribute declares a Length.
	/// </summary>
	internal override int Size => 8;

	internal double Value
	{
		get
		{
			// With no reference or a null server value, the getter returns the last cached value,
			// which starts at 0.
			if (this.Reference != null)
			{
				if (this.Reference.value != null)
				{
					this.doubleValue = (double)this.Reference.value;
				}
			}
			return this.doubleValue;
		}
		set
		{
			if (value != this.doubleValue)
			{
				this.doubleValue = value;
				this.Reference.value = value;
			}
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
}
