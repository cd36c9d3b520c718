/*
 * Bridges a ProSim connection to the base data-ref link. The connection is opened on a background
 * loop that retries until it succeeds, and it is reopened the same way whenever it closes. On
 * open, members of a fresh output panel and a fresh input panel are bound to the matching data-ref
 * descriptions. Init data then encodes output frames and passes them to OutData. WriteData decodes
 * input only when the offset matches the input panel's length.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ProSimSDK;

internal class ProSimDataLink : DataRefLinkBase
{
	private readonly ProSimConnect _connection;
	private static OutputPanel _outputPanel;
	private static CockpitPanel _transmitPin;
	private readonly HashSet<string> _ExcludedProSimOutputPins;

	/// <summary>
	/// Handlers are attached here, so they are already in place when Initialize starts connecting.
	/// </summary>
	internal ProSimDataLink(string interfaceName, Action<byte[], int> readCallback, Action writeCallback) : base(interfaceName, readCallback, writeCallback)
	{
		_connection = new ProSimConnect();
		_ExcludedProSimOutputPins = new HashSet<string>()
		{
			"discrete_0_0038",
			"discrete_1_0000"
		};

		_connection.connectionOpenedEvent += new ProSimConnect.connectionChangedDelegate(OnConnectionOpened);
		_connection.connectionClosedEvent += new ProSimConnect.connectionChangedDelegate(OnConnectionClosed);
		_connection.initDataEvent += new ProSimConnect.connectionChangedDelegate(OnProSimPinOutput);
	}

	internal override void Initialize()
	{
		StartConnecting();
	}

	/// <summary>
	/// Returns the decoded byte count plus HeaderLength only when offset equals the input panel's
	/// InputLength; otherwise returns 0, including before the first connection creates the panel.
	/// </summary>
	internal override int WriteData(byte[] buffer, int offset)
	{
		if(_transmitPin != null)
		{
			if(offset == _transmitPin.InputLength)
			{
				return _transmitPin.DecodeInputs(buffer) + _transmitPin.HeaderLength;
			}
		}

		return 0;
	}

	/// <summary>
	/// Any exception from open counts as a failure and is retried after one second, until open
	/// succeeds or IsRunning becomes false.
	/// </summary>
	private void BusInterfaceThreadProc()
	{
		while(IsRunning)
		{
			try
			{
				_connection.open(DataFile, true);
			}
			catch
			{
				Thread.Sleep(1000);
				continue;
			}

			return;
		}
	}

	/// <summary>
	/// Each opened connection builds new panels and binds every member whose name matches a
	/// description from the connection; a single name can bind in both maps.
	/// </summary>
	private void OnConnectionOpened()
	{
		_outputPanel = new OutputPanel();
		_transmitPin = new CockpitPanel();

		Dictionary<string, DataRefBinding> outputBindings = CollectBindings(_outputPanel.GetType(), _outputPanel);
		Dictionary<string, DataRefBinding> inputBindings = CollectBindings(_transmitPin.GetType(), _transmitPin);

		foreach(DataRefDescription description in _connection.getDataRefDescriptions())
		{
			string name = description.Name;
			DataRefBinding binding;

			if(outputBindings.TryGetValue(name, out binding))
			{
				binding.Attach(description, _connection);
			}

			if(inputBindings.TryGetValue(name, out binding))
			{
				binding.Attach(description, _connection);
			}
		}

		foreach(KeyValuePair<string, DataRefBinding> entry in outputBindings)
		{
			if(entry.Value.GetDataRef() == null)
			{
				continue;
			}

			string pinName = entry.Key;
			if(pinName == "")
			{
				_outputPanel.Primary = true;
			}
			else if(pinName == "")
			{
				_outputPanel.Secondary = true;
			}
			else if(pinName == "discrete_0_0038")
			{
				_outputPanel.Tertiary = true;
			}
			else if(pinName == "")
			{
				_outputPanel.Fallback = true;
			}
		}

		foreach(KeyValuePair<string, DataRefBinding> entry in inputBindings)
		{
			entry.Value.GetDataRef();
		}

		// Set last, so OnProSimPinOutput ignores data until every binding has been attached.
		_bConnected = true;
	}

	private void OnConnectionClosed()
	{
		_bConnected = false;
		// Clearing this flag makes the idle check in OnProSimPinOutput run again after a
		// reconnect.
		_bSubscribedToPinEvents = false;

		// Reconnecting runs on a pool thread, so the close handler returns at once.
		Task.Run(new Action(BusInterfaceThreadProc));
	}

	private void OnProSimPinOutput()
	{
		if(!_bConnected)
		{
			return;
		}

		// Returns early while any bound output pin that is not an input and not excluded is
		// DR_FILLED. Once none is, the flag is set and this check is skipped until the connection
		// closes.
		if(!_bSubscribedToPinEvents)
		{
			bool idle = true;

			foreach(KeyValuePair<string, DataRefBinding> entry in CollectBindings(_outputPanel.GetType(), _outputPanel))
			{
				DataRefBinding pin = entry.Value;

				if(pin.IsInput)
				{
					continue;
				}

				if(_ExcludedProSimOutputPins.Contains(pin.Name))
				{
					continue;
				}

				if(pin.GetDataRef() == null)
				{
					continue;
				}

				if(pin.GetDataRef().State == DataRefStateEnum.DR_FILLED)
				{
					idle = false;
					break;
				}
			}

			if(!idle)
			{
				return;
			}

			_bSubscribedToPinEvents = true;
		}

		// The main frame is sent only when its length differs from EmptyFrameLength; the secondary
		// and tertiary frames are sent only when longer than 5 bytes.
		byte[] outputBuf = new byte[64];
		int outputLength = _outputPanel.EncodeFrame(outputBuf);
		if(outputLength != _outputPanel.EmptyFrameLength)
		{
			OutData(outputBuf, outputLength);
		}

		if(_outputPanel.HasSecondaryFrame)
		{
			byte[] secondaryBuf = new byte[64];
			int secondaryLength = _outputPanel.EncodeSecondaryFrame(secondaryBuf);
			if(secondaryLength > 5)
			{
				OutData(secondaryBuf, secondaryLength);
			}
		}

		if(_outputPanel.HasTertiaryFrame)
		{
			byte[] tertiaryBuf = new byte[64];
			int tertiaryLength = _outputPanel.EncodeTertiaryFrame(tertiaryBuf);
			if(tertiaryLength > 5)
			{
				OutData(tertiaryBuf, tertiaryLength);
			}
		}

		// Called even when no frame was sent.
		OutDataDone();
	}
}
