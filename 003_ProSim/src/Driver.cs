/*
 * Connects a cockpit panel state to the ProSimSDK data ref service and forwards it as byte frames
 * through the base channel. The constructor creates one connection and registers connect,
 * disconnect and update callbacks on it. OnConnected builds a fresh panel state and handle and
 * binds their data points to the catalog by name. OnDisconnected clears the connection flags and
 * retries connecting in the background. OnUpdate sends nothing until every required bound point is
 * resolved, then writes the panel frame and, when flagged, an extended and an auxiliary frame.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member 'Type_Name'

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProSimSDK;

/// <summary>
/// Marks a property with a data ref name, an optional index and whether it may be written. By
/// default the index is -1 and the property is not writable.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
internal class DataRefAttribute : Attribute
{
    private readonly string _name;

    private readonly int _index;

    private readonly bool _isWritable;

    internal string Name
    {
        get { return _name; }
    }

    internal int Index
    {
        get { return _index; }
    }

    internal bool IsWritable
    {
        get { return _isWritable; }
    }

    internal DataRefAttribute(string name, int index = -1, bool isWritable = false)
    {
        _name = name;
        _index = index;
        _isWritable = isWritable;
    }
}

/// <summary>
///     Represents a connection to <see cref="ProSimSDK" />.
/// </summary>
internal class ProSimDataRefClient : DataChannel
{
    /// <summary>
    /// OnUpdate treats a bound data ref as resolved only when its state equals this value.
    /// </summary>
    private const DataRefStateEnum ResolvedState = (DataRefStateEnum)2;

    private readonly ProSimConnect _connect;

    /// <summary>
    /// Static, so every instance of this client shares it, and each OnConnected call replaces it.
    /// </summary>
    private static CockpitPanelState _panelState;

    /// <summary>
    /// Also static and replaced on each connect; Process ignores input while it is still null.
    /// </summary>
    private static DataRefHandle _dataRefHandle;

    /// <summary>
    /// Point names that the readiness check in OnUpdate skips, so the panel can become ready
    /// without them resolving.
    /// </summary>
    private readonly HashSet<string> _valuesProSimDataRefShouldNotSet;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ProSimDataRefClient(string name, Action<byte[], int> sendBytes, Action closeAsync)
        : base(name, sendBytes, closeAsync)
    {
        // This one connection object is created per client and reused by every reconnect attempt
        // in ConnectLoop.
        _connect = (ProSimConnect)SignalFactories.CreateConnection.Invoke();

        _valuesProSimDataRefShouldNotSet = new HashSet<string>
        {
            "ecam/ap1_engaged", "ecam/ap2_engaged", "ecam/autothrust_active", "ecam/button_pressed",
            "ecam/flex_temp", "ecam/bleed/ip", "ecam/bleed/ip", "ecam/landing_gear_handle", "ecam/reverser_1"
        };

        // The callbacks are registered once here, so they stay attached across disconnects and
        // reconnects of the same connection.
        DataRefWriter.AddConnectedHandler.Invoke(_connect, new ProSimConnect.connectionChangedDelegate(OnConnected));
        DataRefWriter.AddDisconnectedHandler.Invoke(_connect, new ProSimConnect.connectionChangedDelegate(OnDisconnected));
        DataRefWriter.AddUpdateHandler.Invoke(_connect, new ProSimConnect.connectionChangedDelegate(OnUpdate));
    }

    internal override void Open()
    {
        DataRefRefresher.Start.Invoke(this);
    }

    internal override int Process(byte[] data, int length)
    {
        // Input is accepted only after a handle exists and only when the length exactly matches
        // the handle size. Otherwise 0 is returned, for example for any call made before the first
        // connect.
        if (_dataRefHandle != null && length == SizeCalculator.HandleSize.Invoke(_dataRefHandle))
        {
            return FrameCodec.ReadHandle.Invoke(_dataRefHandle, data) + SizeCalculator.HandleOffset.Invoke(_dataRefHandle);
        }

        return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ConnectLoop()
    {
        // Retries for as long as ShouldReconnect allows. The first successful Connect ends the
        // loop, and each failure is swallowed and followed by a wait before the next try.
        while (AttributeChecks.ShouldReconnect.Invoke(this))
        {
            try
            {
                ConnectionControl.Connect.Invoke(_connect, address, true);
                return;
            }
            catch
            {
                Delays.Wait.Invoke(Module1.ff<int>(-685598873));
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnConnected()
    {
        // New objects on every connect, so bindings made in an earlier session are not carried
        // over.
        _panelState = (CockpitPanelState)SignalFactories.CreatePanelState.Invoke();
        _dataRefHandle = (DataRefHandle)SignalFactories.CreateDataRefHandle.Invoke();

        Dictionary<string, DataPoint> data1 = DataPointCollector.Collect.Invoke(
            (Type)DataRefValues.GetObjectType.Invoke(_panelState), _panelState);
        Dictionary<string, DataPoint> data2 = DataPointCollector.Collect.Invoke(
            (Type)DataRefValues.GetObjectType.Invoke(_dataRefHandle), _dataRefHandle);

        // Each catalog description is bound to the point with the same name. The panel state is
        // checked first and wins over the handle. A description whose name matches neither is
        // skipped.
        foreach (DataRefDescription description in DataRefCatalog.GetDescriptions.Invoke(_connect))
        {
            string item = Accessors.GetDescriptionName.Invoke(description);
            DataPoint point;
            if (data1.TryGetValue(item, out point))
            {
                DataPointBinder.Bind.Invoke(point, description, _connect);
                continue;
            }

            if (data2.TryGetValue(item, out point))
            {
                DataPointBinder.Bind.Invoke(point, description, _connect);
            }
        }

        // Panel points that received no data ref set a matching panel flag. For example, an
        // unbound "ecam/autothrust_active" sets flag 3. Unbound keys not listed here change
        // nothing.
        foreach (KeyValuePair<string, DataPoint> pair in data1)
        {
            if (DataRefValues.GetDataRef.Invoke(pair.Value) != null)
            {
                continue;
            }

            string key = pair.Key;
            if (StringOps.AreEqual.Invoke(key, Module1.ex<string>(-1719391165)))
            {
                PanelStateFlags.SetFlag7.Invoke(_panelState, true);
            }
            else if (StringOps.AreEqual.Invoke(key, Module1.ev<string>(-2102260442)))
            {
                PanelStateFlags.SetFlag5.Invoke(_panelState, true);
            }
            else if (StringOps.AreEqual.Invoke(key, "ecam/autothrust_active"))
            {
                PanelStateFlags.SetFlag3.Invoke(_panelState, true);
            }
            else if (StringOps.AreEqual.Invoke(key, Module1.fl<string>(-1181427501)))
            {
                PanelStateFlags.SetFlag9.Invoke(_panelState, true);
            }
            else if (StringOps.AreEqual.Invoke(key, Module1.fn<string>(1692116226)))
            {
                PanelStateFlags.SetFlag8.Invoke(_panelState, true);
            }
            else if (StringOps.AreEqual.Invoke(key, Module1.ff<string>(388142853)))
            {
                PanelStateFlags.SetFlag4.Invoke(_panelState, true);
            }
            else if (StringOps.AreEqual.Invoke(key, Module1.fd<string>(385291842)))
            {
                PanelStateFlags.SetFlag1.Invoke(_panelState, true);
            }
            else if (StringOps.AreEqual.Invoke(key, Module1.fh<string>(-98173851)))
            {
                PanelStateFlags.SetFlag6.Invoke(_panelState, true);
            }
            else if (StringOps.AreEqual.Invoke(key, Module1.fj<string>(322450853)))
            {
                PanelStateFlags.SetFlag2.Invoke(_panelState, true);
            }
        }

        foreach (KeyValuePair<string, DataPoint> pair in data2)
        {
            DataRefValues.GetDataRef.Invoke(pair.Value);
        }

        // Set last, so OnUpdate ignores updates until binding and flag setup have finished.
        isConnected = true;
    }

    private void OnDisconnected()
    {
        isConnected = false;
        // Clearing readiness forces OnUpdate to check all points again after the next successful
        // connect.
        isReady = false;
        // Runs the reconnect loop off the callback so the disconnect notification returns at once.
        BackgroundRunner.Run.Invoke(new Action(ConnectLoop));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnUpdate()
    {
        if (!isConnected)
        {
            return;
        }

        // Points are skipped when they are unbound, optional or in the skip set. The first
        // remaining point that is not resolved stops the check, and this update sends nothing.
        // Once ready, the check is not repeated until a disconnect.
        if (!isReady)
        {
            bool value = true;

            Dictionary<string, DataPoint> points = DataPointCollector.Collect.Invoke(
                (Type)DataRefValues.GetObjectType.Invoke(_panelState), _panelState);
            foreach (KeyValuePair<string, DataPoint> pair in points)
            {
                DataPoint point = pair.Value;
                if (DataRefValues.GetDataRef.Invoke(point) == null
                    || AttributeChecks.IsOptional.Invoke(point)
                    || _valuesProSimDataRefShouldNotSet.Contains(Accessors.GetPointName.Invoke(point)))
                {
                    continue;
                }

                if (DataRefStates.GetState.Invoke(DataRefValues.GetDataRef.Invoke(point)) != ResolvedState)
                {
                    value = false;
                    break;
                }
            }

            if (!value)
            {
                return;
            }

            isReady = true;
        }

        byte[] data = new byte[Module1.ff<int>(-685598891)];
        int length = FrameCodec.WritePanel.Invoke(_panelState, data);
        // A panel frame of the wrong size closes the channel instead of sending partial data.
        if (length != SizeCalculator.PanelFrameSize.Invoke(_panelState))
        {
            closeHandler.Invoke();
            return;
        }

        dataHandler.Invoke(data, length);

        // The extended and auxiliary frames are sent only when the panel state flags them and the
        // writer returns more than 5 bytes. A length of 5 or less drops the frame.
        if (AttributeChecks.HasExtendedFrame.Invoke(_panelState))
        {
            byte[] extended = new byte[Module1.fl<int>(2039798061)];
            int extendedLength = FrameCodec.WriteExtended.Invoke(_panelState, extended);
            if (extendedLength > 5)
            {
                dataHandler.Invoke(extended, extendedLength);
            }
        }

        if (AttributeChecks.HasAuxiliaryFrame.Invoke(_panelState))
        {
            byte[] auxiliary = new byte[Module1.fl<int>(2039798061)];
            int auxiliaryLength = FrameCodec.WriteAuxiliary.Invoke(_panelState, auxiliary);
            if (auxiliaryLength > 5)
            {
                dataHandler.Invoke(auxiliary, auxiliaryLength);
            }
        }
    }
}
