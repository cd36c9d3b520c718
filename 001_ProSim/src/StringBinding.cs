/*
 * Exposes one ProSim data ref as a read-only string, refreshed on each read while the server holds
 * a value.
 */
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class StringValueBinding : DataRefBinding
{
	private string stringValue;

	/// <summary>
	/// Adds nothing to ComputeTotalSize unless the attribute declares a positive Length.
	/// </summary>
	internal override int Size => 0;

	internal string Value
	{
		get
		{
			if (this.Reference != null)
			{
				if (this.Reference.value != null)
				{
					this.stringValue = (string)this.Reference.value;
				}
			}
			// Stays null until a non-null value arrives.
			return this.stringValue;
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
