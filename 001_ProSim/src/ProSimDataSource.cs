/*
 * Bridges a ProSimConnect session to the ChannelBase receive and transmit callbacks. The
 * constructor registers connect, disconnect and data-change handlers. OnConnected attaches the
 * named bindings of two objects to the descriptions the connection reports. OnDataChanged waits
 * until the bindings are ready, then forwards each correctly sized buffer to onReceive. Transmit
 * writes outgoing data into the panel object. The two bound objects are static, so all instances
 * share them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class ProSimDataSource : ChannelBase
{
	private const DataRefStateEnum ReadyState = (DataRefStateEnum)2;

	private readonly ProSimConnect connection;

	private static AircraftSystems aircraftSystems;

	private static FcuPanel fcuPanel;

	/// <summary>
	/// Names whose bindings may stay unready without holding back the first receive.
	/// </summary>
	private readonly HashSet<string> ignoredBindings;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ProSimDataSource(string address, Action<byte[], int> receive, Action closed)
		: base(address, receive, closed)
	{
		connection = (ProSimConnect)DelegateHost.ry.Invoke();
		ignoredBindings = new HashSet<string> { Module1.es<string>(1448073010), Module1.fi<string>(1099685136) };
		ah.md.Invoke(connection, new ProSimConnect.connectionChangedDelegate(OnConnected));
		ah.me.Invoke(connection, new ProSimConnect.connectionChangedDelegate(OnDisconnected));
		ah.mf.Invoke(connection, new ProSimConnect.connectionChangedDelegate(OnDataChanged));
	}

	internal override void _9Mj5dAgDDd33n1A248Vadrp25gq()
	{
		z.lm.Invoke(this);
	}

	internal override int Transmit(byte[] data, int length)
	{
		// Writes only after a connection has created fcuPanel, and only when the length matches
		// the size the panel expects; otherwise it returns 0.
		if (fcuPanel != null && length == OffsetCalculator.ko.Invoke(fcuPanel))
		{
			return be.sk.Invoke(fcuPanel, data) + OffsetCalculator.kp.Invoke(fcuPanel);
		}
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Connect()
	{
		// Retries until the attempt returns without throwing or the condition checked on this
		// turns false.
		while (FlagReaders.rp.Invoke(this))
		{
			try
			{
				bl.sx.Invoke(connection, targetAddress, true);
				return;
			}
			catch
			{
				ay.rv.Invoke(Module1.fc<int>(-120691817));
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnConnected()
	{
		aircraftSystems = (AircraftSystems)DelegateHost.rz.Invoke();
		fcuPanel = (FcuPanel)DelegateHost.sa.Invoke();
		Dictionary<string, DataRefBinding> systemBindings = bm.sy.Invoke(FieldMap.mx.Invoke(aircraftSystems), aircraftSystems);
		Dictionary<string, DataRefBinding> panelBindings = bm.sy.Invoke(FieldMap.mx.Invoke(fcuPanel), fcuPanel);
		IEnumerator<DataRefDescription> enumerator = bn.sz.Invoke(connection).GetEnumerator();
		try
		{
			while (FlagReaders.rq.Invoke(enumerator))
			{
				DataRefDescription description = enumerator.Current;
				string name = bg.sq.Invoke(description);
				// A name can match in both dictionaries, so both checks run rather than an
				// else-if.
				if (systemBindings.TryGetValue(name, out DataRefBinding systemBinding))
				{
					bo.ta.Invoke(systemBinding, description, connection);
				}
				if (panelBindings.TryGetValue(name, out DataRefBinding panelBinding))
				{
					bo.ta.Invoke(panelBinding, description, connection);
				}
			}
		}
		finally
		{
			if (enumerator != null)
			{
				z.ln.Invoke(enumerator);
			}
		}
		// Two specific keys with no attached description set a true value on aircraftSystems.
		foreach (KeyValuePair<string, DataRefBinding> pair in systemBindings)
		{
			string key = pair.Key;
			if (ac.lt.Invoke(key, Module1.fa<string>(34552096)))
			{
				if (FieldMap.my.Invoke(pair.Value) == null)
				{
					bp.tb.Invoke(aircraftSystems, true);
				}
			}
			else if (ac.lt.Invoke(key, Module1.fe<string>(1762699411)))
			{
				if (FieldMap.my.Invoke(pair.Value) == null)
				{
					bp.tc.Invoke(aircraftSystems, true);
				}
			}
		}
		foreach (KeyValuePair<string, DataRefBinding> pair in panelBindings)
		{
			FieldMap.my.Invoke(pair.Value);
		}
		// Set last, so OnDataChanged ignores changes until every binding has been attached.
		isOpen = true;
	}

	private void OnDisconnected()
	{
		isOpen = false;
		isReceiving = false;
		// Clears both flags first so data changes are ignored until reconnected and readiness is
		// checked again.
		ak.mo.Invoke(new Action(Connect));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnDataChanged()
	{
		if (!isOpen)
		{
			return;
		}
		if (!isReceiving)
		{
			bool ready = true;
			foreach (KeyValuePair<string, DataRefBinding> pair in bm.sy.Invoke(FieldMap.mx.Invoke(aircraftSystems), aircraftSystems))
			{
				DataRefBinding binding = pair.Value;
				// Blocks receiving when an attached binding's state is not ReadyState, unless the
				// binding's own flag is set or its name is in ignoredBindings.
				if (FieldMap.my.Invoke(binding) != null
					&& bq.td.Invoke(FieldMap.my.Invoke(binding)) != ReadyState
					&& !FlagReaders.rr.Invoke(binding)
					&& !ignoredBindings.Contains(bg.sr.Invoke(binding)))
				{
					ready = false;
					break;
				}
			}
			if (!ready)
			{
				return;
			}
			isReceiving = true;
			onClosed.Invoke();
		}
		byte[] buffer = new byte[Module1.fi<int>(-372133477)];
		int length = be.sl.Invoke(aircraftSystems, buffer);
		// Buffers whose filled length differs from the expected size are dropped.
		if (length == OffsetCalculator.kq.Invoke(aircraftSystems))
		{
			onReceive.Invoke(buffer, length);
		}
	}
}
