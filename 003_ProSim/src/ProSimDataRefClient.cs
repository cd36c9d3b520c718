using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;


using ProSimSDK;
using System.Threading;

// ProSim 737 Aircraft Specific Controller.

using System.Runtime.Remoting.Messaging;

/*
 * ProSimDataRefClient is an aircraft specific controller designed to unpack ProSim 737 datarefs and provide them
 * for touchscreen use.
 */
class ProSimDataRefClient : CallbackStreamBase
{
    private readonly ProSimSDK.ProSimConnect _proSimConnect;

    #region Extra inbounds

    // this is for serialised structs, not just doubles or ints
    // Extra converted dictionaries of data for Specific object types.
    //  Used for specific datarefs with long serializable structs inbound
    private static CockpitPanelState _cockpitPanel;
    private static DataRefHandle _mcpPanel;

    // HashSet of datarefs that are not waited for before the panel data is sent
    private readonly HashSet<String> _excludedDataRefs;

    #endregion

    #region Init

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ProSimDataRefClient(string label, Action<byte[], int> bufferCallback, Action completionCallback) : base(label, bufferCallback, completionCallback)
    {
        _proSimConnect = (ProSimSDK.ProSimConnect) ConnectionProvider.CreateConnection();

        // HashSet of datarefs that are not waited for before the panel data is sent
        _excludedDataRefs = new HashSet<String>
            {
                "737NG.CDU.Side.L", 
                "737NG.CDU.Side.C", 
                "737NG.CDU.Side.R", 
                "737NG.CDU.L.Displayed", 
                "737NG.CDU.R.Displayed",
                "737NG.Timer.ElapsedTime", 
                "737NG.Timer.RemainingTime", 
                "737NG.Timer.Running",
                "737NG.Timer.Mode"                 
           };

        ConnectionEvents.AddOnConnectHandler(_proSimConnect, OnConnected);
        ConnectionEvents.AddOnDisconnectHandler(_proSimConnect, OnDisconnected);
        ConnectionEvents.AddOnDataChangedHandler(_proSimConnect, OnData);
    }

    #endregion

    #region Runner

    internal override void Initialize()
    {
        DataRefRefresher.StartReconnectLoop(this);
        
    }

    internal override int ProcessBuffer(byte[] buffer, int length)
    {
        // A buffer is unpacked into the MCP panel only when its length matches that record's size
        // exactly. Any other length returns 0.
        if (_mcpPanel != null && length == ObjectSizer.GetRecordSize(_mcpPanel))
        {
            return Transport.ReadRecord(_mcpPanel, buffer) + ObjectSizer.GetRecordCount(_mcpPanel);
        }

        return 0;
    }

    #endregion

    #region SDK Updater

    // Retries connecting to ProSim until a connection succeeds or the client stops running.
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ReconnectLoop()
    {
        while (Predicates.IsActive(this))
        {
            try
            {
                Connector.Connect(_proSimConnect, label, true);
                // The loop ends on the first connect call that does not throw. Each failure is
                // logged and retried after a second.
                return;
            }
            catch
            {
                Logger.Log("Error in BP_PMDG_737::ReconnectLoop()");
                Thread.Sleep(1000);
            }

        }
    }

    #endregion

    #region Event handlers. Connection + Data inbound

    // ProSimConnect connection delegates

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnConnected() // on connected
    {
        // Create and populate struct dictionaries 
        _cockpitPanel = (CockpitPanelState) ConnectionProvider.CreateCockpitPanelState();
        _mcpPanel = (DataRefHandle) ConnectionProvider.CreateDataRefHandle();

        var dictionaryOne =
            Reflector.MapByAttributeName((Type) DataRefAccessor.GetObjectType(_cockpitPanel), _cockpitPanel);
        var dictionaryTwo =
            Reflector.MapByAttributeName((Type) DataRefAccessor.GetObjectType(_mcpPanel), _mcpPanel);
        // Find structs which need to be serialized
        var drefs = DataRefLister.GetDataRefDescriptions(_proSimConnect);
        foreach (var dref in drefs)
        {
            // get dref name for later checks
            String drefName = DataRefInfo.GetDescriptionName(dref);
            // Check if the dref name is in the struct dictionaries and bind it there. If there are objects
            // with the same drefname in both dictionaries both are bound.
            if (dictionaryOne.TryGetValue(drefName, out var valueOne))
            {
                DataRefWriter.InitializeDataPoint(valueOne, dref, _proSimConnect);
            }
            if (dictionaryTwo.TryGetValue(drefName, out var valueTwo))
            {
                DataRefWriter.InitializeDataPoint(valueTwo, dref, _proSimConnect);
            }    
        }
        
        // Find outbound struct data and turn on transfer flag
        foreach (var kvp in dictionaryOne)
        {
            // Entries that have no inbound dataref bound are skipped. Only bound entries
            // switch on data transfer and the flags chosen by key below.
            if (DataRefAccessor.GetDataRef(kvp.Value) == null) continue;

            // Turn on data transfer
            FlagSetter.SetDataTransferFlag(_cockpitPanel, true);

            var key = kvp.Key;
            switch (key)
            {
                // CDU screens and timer state turn on serialisation
                case "737NG.CDU.R.Displayed":
                case "737NG.Timer.Running":
                case "737NG.Timer.Mode":
                case "737NG.Timer.ElapsedTime":
                case "737NG.Timer.RemainingTime":
                    FlagSetter.SetCduScreenAndTimerFlag(_cockpitPanel, true);
                    break;
                case "737NG.CDU.Side.R":
                    FlagSetter.SetCduRightSideFlag(_cockpitPanel, true);
                    break;
                case "737NG.CDU.Side.L":
                    FlagSetter.SetCduLeftSideFlag(_cockpitPanel, true);
                    break;
                case "737NG.CDU.Side.C":
                    FlagSetter.SetCduCenterSideFlag(_cockpitPanel, true);
                    break;
                default:
                    break;
            }
        }
        
        // isEnabled is set only after every binding and flag is in place, so OnData cannot read a
        // panel that is half bound.
        isEnabled = true; // connect flag
    
    }

    private void OnDisconnected() // on disconnected
    {
        isEnabled = false;
        isReady = false;
        // isEnabled and isReady are cleared before scheduling the reconnect. Once reconnected,
        // OnData has to pass the readiness scan again before it sends anything.
        Scheduler.Run(ReconnectLoop);

    }

    // Event handler for SDK data inbound
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnData() // on data
    {
        // Data events that arrive before OnConnected finishes, or after a disconnect, are ignored.
        if (!isEnabled) return; // connect flag

        // The readiness scan runs only until the first pass succeeds. After that, isReady stays
        // true until a disconnect clears it, so completionCallback fires once per connection.
        if (!isReady)
        {
            var names = true;
            foreach (var item in Reflector.MapByAttributeName((Type) DataRefAccessor.GetObjectType(_cockpitPanel), _cockpitPanel))
            {
                var binding = item.Value;
                // Bindings whose names are in _excludedDataRefs are skipped here, so the CDU and
                // timer values never hold back the first send.
                if (_excludedDataRefs.Contains(DataRefInfo.GetLabel(binding))) continue;
                if (Predicates.IsInitialized(binding)) continue;
                if (DataRefAccessor.GetDataRef(binding) == null) continue;
                // A single binding whose state is Absent ends the scan. This call then returns
                // without sending, and the check repeats on the next data event.
                if (StateReader.GetState(DataRefAccessor.GetDataRef(binding)) == ProSimSDK.DataRefStateEnum.Absent)
                {
                    names = false;
                    break;
                }
            }

            if (!names)
            {
                return;
            }

            isReady = true;
            completionCallback();
        }
        
        // Start by populating the dictionary with data from host
        var buffer = new byte[26000];
        // The returned length is checked against the panel size below before the buffer is passed
        // on.
        var length = Transport.WriteMainFrame(_cockpitPanel, buffer);

        // A length that does not match the panel's expected size means the panel was not filled in
        // full. Nothing is sent for this event, and the two extra buffers below are skipped too.
        if (length != ObjectSizer.GetSampleCount(_cockpitPanel)) return;
    
        bufferCallback(buffer, length);
        
        if (Predicates.IsCduLeftSideFlagSet(_cockpitPanel))
        {
            var stateBuffer = new byte[260];
            var size = Transport.WriteCdu1ScreenRecord(_cockpitPanel, stateBuffer);

            // Only sizes greater than 5 are forwarded. Anything smaller is dropped instead of
            // being sent to the client.
            if (size > 5)
            {
                bufferCallback(stateBuffer, size);
            }
        }

        if (Predicates.IsCduRightSideFlagSet(_cockpitPanel))
        {
            var extraBuffer = new byte[1024*12];
            var size = Transport.WriteCdu2ScreenRecord(_cockpitPanel, extraBuffer);

            if (size > 5)
            {
                bufferCallback(extraBuffer, size);
            }
        }
       
    }

    #endregion

}
