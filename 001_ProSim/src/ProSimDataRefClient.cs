/*
 * Connects to ProSim through ProSimConnect, retrying every second while active, and on each
 * connect binds the simulator's reported data-ref descriptions to matching members of a fresh
 * cockpit state and panel object. Frames are ignored until the connection is enabled and every
 * required binding resolves; after that, up to three state blocks are read into buffers, passed to
 * ProcessBlock, and Finish runs. Process parses incoming buffers through the panel object. Both
 * objects are static, so all instances share them and each connect replaces them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

internal class ProSimDataRefClient : NamedOperationBase
{
    private readonly ProSimSDK.ProSimConnect _proSimConnect;
    private static AircraftCockpitState _dataRef;
    private static CockpitPanel _dataRefObject;
    /// <summary>
    /// Names of required bindings that may stay unresolved without blocking the completeness check
    /// in OnFrame.
    /// </summary>
    private readonly HashSet < string > _clockOffsetSimVars;

    [MethodImpl (MethodImplOptions.NoInlining)]
    internal ProSimDataRefClient (string name, Action < byte[], int > cb, Action onDisconnect) : base(name, cb, onDisconnect) {
        _proSimConnect = new ProSimSDK.ProSimConnect();
        _clockOffsetSimVars = new HashSet < string > {
            "ELEC_EXT_PWR_available",
            "NOSE GEAR"
        };
        _proSimConnect.onConnect += new ProSimSDK.ProSimConnect.connectionChangedDelegate(OnConnected);
        _proSimConnect.onDisconnect += new ProSimSDK.ProSimConnect.connectionChangedDelegate(OnDisconnected);
        _proSimConnect.onFrame += new ProSimSDK.ProSimConnect.connectionChangedDelegate(OnFrame);
    }

	internal override void Execute ( ) {
		// Any open connection is closed first, and the retry loop runs on the thread pool so
		// Execute returns immediately.
		_proSimConnect.Close();
		Task.Run(new Action(ConnectWithRetry));
	}

	internal override int Process(byte[] buffer, int length)
	{
		// Before the first connect the panel is null, and any buffer whose length differs from
		// UpperBound is not parsed; both cases return 0.
		if (_dataRefObject != null)
		{
			if (length == _dataRefObject.UpperBound)
			{
				// The parsed value is shifted by LowerBound, e.g. a parse result of 3 with
				// LowerBound 10 returns 13.
				return _dataRefObject.ParseFrame(buffer) + _dataRefObject.LowerBound;
			}
		}

		return default(int);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
    private void ConnectWithRetry() {
        // Each failed attempt waits one second; the loop ends on the first successful connect or
        // when IsActive turns false.
        while (IsActive) {
            try {
                _proSimConnect.Connect(Label, true);
                return;
            } catch {
                Thread.Sleep(1000);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnConnected() {
        _dataRef = new AircraftCockpitState();
        _dataRefObject = new CockpitPanel();
        Dictionary<string, DataRefBinding> cockpitBindings = DataRefBinding.BuildBindingMap(_dataRef.GetType(), _dataRef);
        Dictionary<string, DataRefBinding> panelBindings = DataRefBinding.BuildBindingMap(_dataRefObject.GetType(), _dataRefObject);
        foreach (ProSimSDK.DataRefDescription description in _proSimConnect.getDataRefDescriptions())
        {
            string dataRefName = description.Name;
            if (cockpitBindings.TryGetValue(dataRefName, out DataRefBinding cockpitBinding))
            {
                cockpitBinding.Attach(description, _proSimConnect);
            }
            if (panelBindings.TryGetValue(dataRefName, out DataRefBinding panelBinding))
            {
                panelBinding.Attach(description, _proSimConnect);
            }
        }

        // A binding with no description after the attach pass is one the simulator did not report;
        // four such names set a fallback flag on the state.
        foreach (var binding in cockpitBindings)
        {
            if (binding.Value.GetDescription() != null)
            {
                continue;
            }
            switch (binding.Key)
            {
                case "AIRCRAFT_AVIONICS_ARE_CONNECTED":
                    _dataRef.StateFlagOne = true;
                    break;
                case "AIRCRAFT_POWER_EXTERNAL":
                    _dataRef.StateFlagTwo = true;
                    break;
                case "A32NX_Clock_1_Offset":
                    _dataRef.StateFlagThree = true;
                    break;
                case "WINDSHEAR_DETECTED":
                    _dataRef.StateFlagFour = true;
                    break;
            }
        }
        // Enabled only after binding is done, so OnFrame never reads a half-attached state.
        IsEnabled = true;
    }

    private void OnDisconnected() {
		IsEnabled = false;
		// Clearing IsComplete forces the required-binding check to run again after the next
		// connect.
		IsComplete = false;
		Task.Run(new Action(ConnectWithRetry));
    }

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnFrame() {
		if ( !IsEnabled ) return;
        // A required binding passes if it has a description the DataRefManager does not report as
        // missing, or if its name is in the clock-offset set; the first failure skips the whole
        // frame, and success latches IsComplete.
        if ( !IsComplete ) {
            bool isSet = ( true );
            foreach ( var pair in DataRefBinding.BuildBindingMap ( _dataRef.GetType ( ), _dataRef ) ) {
                DataRefBinding binding = pair.Value;
                if ( !binding.IsRequired ) {
                    continue;
                }
                ProSimSDK.DataRefDescription dataRefProcess = binding.GetDescription ( );
                if ( dataRefProcess != null &&
                ProSimSDK . DataRefManager . GetDataRef ( dataRefProcess ) != ProSimSDK . DataRefStateEnum . DoesNotExists ) {
                    continue;
                }
                if ( _clockOffsetSimVars.Contains ( binding.Name ) ) {
                    continue;
                }
                isSet = ( false );
                break;
            }
            if ( !isSet ) {
                return;
            }
            IsComplete = true;
        }

        byte[] mainData = new byte[ 1024 ];
        int mainLength = _dataRef.ReadFirstInt ( mainData );
        // The main block is processed only when its length equals the state's Length, while each
        // optional block needs more than 5 bytes.
        if ( mainLength == _dataRef.Length ) {
            ProcessBlock ( mainData, mainLength );
        }
        if ( !_dataRef.StateFlagSix ) {
            byte[] auxData = new byte[ 1024 ];
            int auxLength = _dataRef.ReadSecondInt ( auxData );
            if ( auxLength > 5 ) {
                ProcessBlock ( auxData, auxLength );
            }
        }
        if ( !_dataRef.StateFlagSeven ) {
            byte[] extraData = new byte[ 1024 ];
            int extraLength = _dataRef.ReadThirdInt ( extraData );
            if ( extraLength > 5 ) {
                ProcessBlock ( extraData, extraLength );
            }
        }
        // Runs for every frame that passed the completeness check, even when no block was
        // processed.
        Finish ( );
    }
}
