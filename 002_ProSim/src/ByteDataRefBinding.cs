/*
 * Exposes one byte through a ProSim data reference and caches it, so reads can fall back to the
 * last known value and writes are pushed out only when the byte changes.
 */
using WelraNia.Relay.ProSim;
using ProSimSDK;

internal class ByteDataRefBinding : DataRefBinding
{
	private byte cachedValue;

	internal byte Value
	{
		get
		{
			// Both calls must return non-null before the cast; otherwise the cached byte is
			// returned unchanged, which is 0 before any read or write.
			if (DataRefAccessors.nb(this) != null && DataRefAccessors.nc(DataRefAccessors.nb(this)) != null)
			{
				cachedValue = (byte)DataRefAccessors.nc(DataRefAccessors.nb(this));
			}
			return cachedValue;
		}
		set
		{
			if (value != cachedValue)
			{
				cachedValue = value;
				ConnectionEventHooks.me(DataRefAccessors.nb(this), value);
			}
		}
	}

	internal override int DataSize => 1;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal override void Subscribe(DataRefDescription description, ProSimConnect connection)
	{
		if (subscribed || !ConnectionLog.lw(DataRefResolver.sËºVì(description), Module1.fg<string>(-992001192)))
		{
			return;
		}
		ConnectionEventHooks.mf(this, DataRequestFactory.op(DataRefResolver.oh(this), Module1.fi<int>(1202423987), connection, false));
		ConnectionEventHooks.åÓùÁ7(DataRefAccessors.nb(this), new DataRef.onDataChangeDelegate(OnDataChanged));
		DataRefSubscriber.mu(DataRefAccessors.nb(this));
		// This flag is set only after every registration step has run, so a repeat call returns at
		// the first check.
		subscribed = true;
	}
}
