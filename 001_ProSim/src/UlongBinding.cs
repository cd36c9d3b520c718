/*
 * Wraps one ProSim data ref as a cached ulong. Unlike the other bindings, its property is named
 * UlongValue.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class UlongBinding : DataRefBinding
{
	private ulong ulongValue;

	internal override int Size => 8;

	internal ulong UlongValue
	{
		get
		{
			if (this.Reference != null)
			{
				if (this.Reference.value != null)
				{
					this.ulongValue = (ulong)this.Reference.value;
				}
			}
			return this.ulongValue;
		}
		// Writes only when the value differs from the cache. For example, after reading 5, setting
		// 5 sends nothing, and setting 6 updates both the cache and the reference.
		set
		{
			if (value != this.ulongValue)
			{
				this.ulongValue = value;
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
