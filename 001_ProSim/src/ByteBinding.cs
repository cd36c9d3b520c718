/*
 * Wraps one ProSim data ref as a cached byte, registered once by Bind under the Name that
 * ComputeTotalSize assigned.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class ByteValueBinding : DataRefBinding
{
	private byte byteValue;

	/// <summary>
	/// Counts one unit toward ComputeTotalSize.
	/// </summary>
	internal override int Size => 1;

	internal byte Value
	{
		get
		{
			if (this.Reference != null)
			{
				if (this.Reference.value != null)
				{
					this.byteValue = (byte)this.Reference.value;
				}
			}
			return this.byteValue;
		}
		set
		{
			if (value != this.byteValue)
			{
				this.byteValue = value;
				this.Reference.value = value;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void Bind(DataRefDescription description, ProSimConnect connection)
	{
		// Returns early when already subscribed, so a repeat call creates and registers no second
		// DataRef.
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
