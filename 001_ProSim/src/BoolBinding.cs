/*
 * Wraps one ProSim data ref as a cached bool. Reads refresh the cache when the server holds a
 * value, and changed writes go to the reference.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class BoolValueBinding : DataRefBinding
{
	private bool boolValue;

	internal override int Size => 1;

	internal bool Value
	{
		get
		{
			if (this.Reference != null)
			{
				if (this.Reference.value != null)
				{
					this.boolValue = (bool)this.Reference.value;
				}
			}
			return this.boolValue;
		}
		set
		{
			// Compares against the cache, not the server, so setting the value that was last read
			// sends nothing.
			if (value != this.boolValue)
			{
				this.boolValue = value;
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
