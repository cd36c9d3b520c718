/*
 * Connects to a ProSim simulator, binds its data references to fields of a cockpit panel and an
 * input panel, and streams panel state out through the send and flush callbacks. Connection events
 * drive the work: OnConnected builds and binds both panels, OnDataChanged waits until the required
 * bindings report OK and then serializes and sends state, and OnDisconnected clears the flags and
 * restarts the connect loop. Receive passes incoming messages to the input panel. The panels are
 * static, so all instances share them and each new connection replaces them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using ProSimSDK;

internal class DataRefSync : DataChannel
{
	private readonly ProSimConnect _connection;

	/// <summary>
	/// Null until the first connection, which Receive checks before touching the input panel.
	/// </summary>
	private static CockpitPanel _panel;

	private static InputPanel _inputPanel;

	/// <summary>
	/// Names in this set are skipped by the readiness check in OnDataChanged.
	/// </summary>
	private readonly HashSet<string> _optionalDataRefs;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal DataRefSync(string host, Action<byte[], int> send, Action flush)
		: base(host, send, flush)
	{
		_connection = new ProSimConnect();
		_optionalDataRefs = new HashSet<string>
		{
			Module1.fi<string>(1445048475), Module1.fg<string>(479547825), Module1.fe<string>(1250889815), Module1.fk<string>(626359712), Module1.fe<string>(1250889832),
			Module1.fi<string>(1445048516), Module1.fa<string>(-1635124850), Module1.fo<string>(-2147483515), Module1.fe<string>(1250889872)
		};
		// Handlers are attached in the constructor, before Start begins connecting, so the first
		// connect event is not missed.
		_connection.onConnect += OnConnected;
		_connection.onDisconnect += OnDisconnected;
		_connection.onDataChanged += OnDataChanged;
	}

	internal override void Start()
	{
		ConnectLoop();
	}

	internal override int Receive(byte[] data, int length)
	{
		// Only a message whose length equals MessageLength exactly is read; any other length, or a
		// call before the first connection, reports 0 bytes consumed.
		if (_inputPanel != null && length == _inputPanel.MessageLength)
		{
			return _inputPanel.ReadFrom(data) + _inputPanel.HeaderLength;
		}
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ConnectLoop()
	{
		// Any exception from Connect causes a pause and another attempt; the loop ends on the
		// first success or once IsRunning turns false.
		while (IsRunning)
		{
			try
			{
				_connection.Connect(_host, true);
				return;
			}
			catch
			{
				Thread.Sleep(Module1.fm<int>(-1778850866));
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnConnected()
	{
		_panel = new CockpitPanel();
		_inputPanel = new InputPanel();
		Dictionary<string, DataRefBinding> panelBindings = DataRefBinding.Collect(_panel.GetType(), _panel);
		Dictionary<string, DataRefBinding> inputBindings = DataRefBinding.Collect(_inputPanel.GetType(), _inputPanel);
		foreach (DataRefDescription description in _connection.DataRefDescriptions)
		{
			string name = description.Name;
			if (panelBindings.TryGetValue(name, out DataRefBinding panelBinding))
			{
				panelBinding.Bind(description, _connection);
			}
			if (inputBindings.TryGetValue(name, out DataRefBinding inputBinding))
			{
				inputBinding.Bind(description, _connection);
			}
		}
		// A binding with no DataRef was not offered by the simulator; for each bound key among the
		// listed names, the matching HasOption flag is set.
		foreach (KeyValuePair<string, DataRefBinding> pair in panelBindings)
		{
			if (pair.Value.DataRef == null)
			{
				continue;
			}
			string key = pair.Key;
			if (key == Module1.fo<string>(-2147483553))
			{
				_panel.HasOption1 = true;
			}
			else if (key == Module1.fi<string>(1445048506))
			{
				_panel.HasOption2 = true;
			}
			else if (key == Module1.fq<string>(1202532672))
			{
				_panel.HasOption3 = true;
			}
			else if (key == Module1.fq<string>(-1097959042))
			{
				_panel.HasOption4 = true;
			}
			else if (key == Module1.fe<string>(1250889801))
			{
				_panel.HasOption5 = true;
			}
			else if (key == Module1.fg<string>(479547834))
			{
				_panel.HasOption6 = true;
			}
			else if (key == Module1.fk<string>(-1267603280))
			{
				_panel.HasOption7 = true;
			}
			else if (key == Module1.fs<string>(-121299260))
			{
				_panel.HasOption8 = true;
			}
			else if (key == Module1.fc<string>(2014733542))
			{
				_panel.HasOption9 = true;
			}
		}
		// Set last, so OnDataChanged ignores updates until binding and option flags are complete.
		_connected = true;
	}

	private void OnDisconnected()
	{
		_connected = false;
		_synchronized = false;
		// The retry loop runs on a thread-pool task, so this callback returns instead of blocking
		// while reconnecting.
		Task.Run(new Action(ConnectLoop));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnDataChanged()
	{
		if (!_connected)
		{
			return;
		}
		if (!_synchronized)
		{
			bool allReady = true;
			foreach (KeyValuePair<string, DataRefBinding> pair in DataRefBinding.Collect(_panel.GetType(), _panel))
			{
				DataRefBinding binding = pair.Value;
				if (!binding.IsRequired || _optionalDataRefs.Contains(binding.DataRefName))
				{
					continue;
				}
				// A binding with a null DataRef does not hold back sync; only a bound reference
				// whose state is not OK does. Once set, _synchronized stays true until the next
				// disconnect.
				if (binding.DataRef != null && binding.DataRef.State != DataRefStateEnum.OK)
				{
					allReady = false;
					break;
				}
			}
			if (!allReady)
			{
				return;
			}
			_synchronized = true;
		}
		byte[] state = new byte[Module1.fi<int>(371306622)];
		int stateLength = _panel.WriteState(state);
		// The main state is sent only when the written length matches StateLength exactly; any
		// other length is dropped.
		if (stateLength == _panel.StateLength)
		{
			_send.Invoke(state, stateLength);
		}
		if (_panel.HasExtendedState)
		{
			byte[] extended = new byte[Module1.fi<int>(371306622)];
			int extendedLength = _panel.WriteExtendedState(extended);
			// Sent only when more than 5 bytes were written.
			if (extendedLength > 5)
			{
				_send.Invoke(extended, extendedLength);
			}
		}
		if (_panel.HasAuxiliaryState)
		{
			byte[] auxiliary = new byte[Module1.fq<int>(1989047674)];
			int auxiliaryLength = _panel.WriteAuxiliaryState(auxiliary);
			if (auxiliaryLength > 5)
			{
				_send.Invoke(auxiliary, auxiliaryLength);
			}
		}
		// One flush follows all sends for this change.
		_flush.Invoke();
	}
}
