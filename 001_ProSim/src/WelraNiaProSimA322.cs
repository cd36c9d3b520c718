/*
 * Bridges a ProSim connection to the session base. On connect it builds a fresh FCU model and
 * panel, maps their fields by data-ref name and binds each to the matching description the
 * connection reports. Each data-ref update first waits until every bound, required, non-excluded
 * model field has left the Invalid state, then reads the model and hands the bytes to the input
 * handler, then the reset handler. A disconnect clears both flags and starts a thread that retries
 * connecting once a second.
 */
using ProSimSDK;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

/// <summary>
/// Marks a property with the data-ref name it maps to; order defaults to -1, and the field is
/// required unless isOptional is set.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
internal class DataRefBindingAttribute : Attribute
{
    private readonly string _name;

    private readonly int _order;

    private readonly bool _isOptional;

    internal string Name => _name;

    internal int Order => _order;

    internal bool IsOptional => _isOptional;

    internal DataRefBindingAttribute(string name, int order = -1, bool isOptional = false)
    {
        _name = name;
        _order = order;
        _isOptional = isOptional;
    }
}

internal class ProSimDataRefSession : DataRefSessionBase
{
    private readonly ProSimConnect _connection;

    /// <summary>
    /// Static, so the model and panel are shared by every instance and replaced on each connect.
    /// </summary>
    private static FcuPanelModel _model;

    private static FcuPanel _panel;

    /// <summary>
    /// Names skipped by the readiness check even when bound, so their state never holds back
    /// IsReady.
    /// </summary>
    private readonly HashSet<string> _excludedDataRefs;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ProSimDataRefSession(string name, Action<byte[], int> getInput, Action reset)
        : base(name, getInput, reset)
    {
        _connection = new ProSimConnect();
        _excludedDataRefs = new HashSet<string> { "laminar/B738/fmc1/FlightPhase_req_required_1", "laminar/B738/fmc2/FlightPhase_req_required_1" };
        _connection.onConnect += new ProSimConnect.connectionChangedDelegate(OnConnected);
        _connection.onDisconnect += new ProSimConnect.connectionChangedDelegate(OnDisconnected);
        _connection.onDataRefsUpdated += new ProSimConnect.connectionChangedDelegate(OnDataRefsUpdated);
    }

    internal override void NotifyOpened()
    {
        OpenConnection();
    }

    internal override int WriteBuffer(byte[] data, int length)
    {
        // Accepts only a buffer of exactly the panel's length; a mismatch, or a write before the
        // first connect, returns 0.
        if (_panel != null && length == _panel.Length)
        {
            return _panel.Write(data) + _panel.ReservedLength;
        }
        return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Reconnect()
    {
        while (ShouldThreadRun())
        {
            try
            {
                // A throwing Connect counts as failure: sleep one second and retry, returning
                // after the first call that does not throw or once the thread should stop.
                _connection.Connect(HostName, true);
            }
            catch
            {
                Thread.Sleep(1000);
                continue;
            }
            return;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnConnected()
    {
        _model = new FcuPanelModel();
        _panel = new FcuPanel();
        Dictionary<string, DataField> dataRefRecords = DataField.CreateMap(_model.GetType(), _model);
        Dictionary<string, DataField> variableRecords = DataField.CreateMap(_panel.GetType(), _panel);
        foreach (DataRefDescription dataRefDescription in _connection.getDataRefDescriptions())
        {
            string name = dataRefDescription.Name;
            if (dataRefRecords.TryGetValue(name, out var record))
            {
                record.Bind(dataRefDescription, _connection);
            }
            if (variableRecords.TryGetValue(name, out var record2))
            {
                record2.Bind(dataRefDescription, _connection);
            }
        }
        foreach (KeyValuePair<string, DataField> keyValuePair in dataRefRecords)
        {
            string key = keyValuePair.Key;
            // These two keys only raise the availability flags, and only when GetDataRef returns a
            // ref for them.
            if (key == "laminar/B738/fmc2/FlightPhase_req_required_1")
            {
                if (keyValuePair.Value.GetDataRef() != null)
                {
                    _model.Fmc2FlightPhaseAvailable = true;
                }
            }
            else if (key == "laminar/B738/fmc1/FlightPhase_req_required_1")
            {
                if (keyValuePair.Value.GetDataRef() != null)
                {
                    _model.Fmc1FlightPhaseAvailable = true;
                }
            }
        }
        foreach (KeyValuePair<string, DataField> keyValuePair2 in variableRecords)
        {
            keyValuePair2.Value.GetDataRef();
        }
        // Set last, so OnDataRefsUpdated ignores updates until all binding above has finished.
        IsConnected = true;
    }

    private void OnDisconnected()
    {
        IsConnected = false;
        IsReady = false;
        CreateThread(Reconnect);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnDataRefsUpdated()
    {
        if (!IsConnected)
        {
            return;
        }
        if (!IsReady)
        {
            // Stops at the first required field still Invalid; the next update checks again until
            // all pass.
            bool allReady = true;
            foreach (KeyValuePair<string, DataField> item in DataField.CreateMap(_model.GetType(), _model))
            {
                DataField value = item.Value;
                if (value.GetDataRef() == null || _excludedDataRefs.Contains(value.Name))
                {
                    continue;
                }
                if (!value.IsOptional && value.GetDataRef().State == DataRefStateEnum.Invalid)
                {
                    allReady = false;
                    break;
                }
            }
            if (!allReady)
            {
                return;
            }
            IsReady = true;
        }
        byte[] outData = new byte[16384];
        int num = _model.Read(outData);
        // Only a read of exactly the model's length is delivered, so a short read is dropped and
        // the handlers are not called.
        if (num == _model.Length)
        {
            InputHandler(outData, num);
            ResetHandler();
        }
    }
}
