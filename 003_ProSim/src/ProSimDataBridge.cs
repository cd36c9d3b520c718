/*
 * Bridges a ProSim connection to a byte-based link: on connect it binds panel and panel-state
 * signals to the sim's data refs by name, and on each refresh it serializes the panel into up to
 * three buffers passed to dataHandler. Incoming bytes go the other way through Send into the panel
 * state. Refresh stays idle until OnConnected finishes. closeHandler fires once, when no checked
 * signal still reads FromSim. A disconnect clears both flags and starts a background reconnect
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProSimSDK;

internal class ProSimDataBridge : ProSimLink
{
    private readonly ProSimConnect connection;
    /// <summary>
    /// Static, so the panel and its state are shared by every instance and replaced on each
    /// connect.
    /// </summary>
    private static CockpitPanel panel;
    private static CockpitPanelState panelState;
    /// <summary>
    /// Signal names skipped by the readiness check in OnRefresh even when they are marked required.
    /// </summary>
    private readonly HashSet<string> optionalSignals;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ProSimDataBridge(string relayName, Action<byte[], int> dataHandler, Action closeHandler)
                : base(relayName, dataHandler, closeHandler)
    {
        connection = (ProSimConnect)ObjectFactory.CreateConnection.Invoke();
        optionalSignals = new HashSet<string>
        {
            Module1.fh<string>(-1272680742),
            Module1.fj<string>(-1706000234),
            Module1.fj<string>(819670583),
            Module1.fl<string>(-1073741730),
            Module1.ex<string>(1826536257),
            Module1.ex<string>(-732862529),
            Module1.fj<string>(1898309770),
            Module1.fb<string>(1547028028),
            Module1.fh<string>(-948307335)
        };
        // These three handlers drive the lifecycle: binding on connect, reconnecting on disconnect
        // and data output on refresh.
        ConnectionEvents.AddConnected.Invoke(connection, new ProSimConnect.connectionChangedDelegate(OnConnected));
        ConnectionEvents.AddDisconnected.Invoke(connection, new ProSimConnect.connectionChangedDelegate(OnDisconnected));
        ConnectionEvents.AddRefresh.Invoke(connection, new ProSimConnect.connectionChangedDelegate(OnRefresh));
    }

    internal override void Disconnect()
    {
        LinkCalls.Close.Invoke(this);
    }

    internal override int Send(byte[] buffer, int length)
    {
        // Bytes are applied only once OnConnected has created panelState and only when the length
        // equals the state's exact size; any other length returns 0 and nothing is read.
        if (panelState != null && length == NumberHelper.GetStateLength.Invoke(panelState))
        {
            return PanelSerializer.ReadState.Invoke(panelState, buffer) + NumberHelper.GetStateOffset.Invoke(panelState);
        }

        return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Reconnect()
    {
        // Retries while the link allows it: a failed Connect throws, waits a fixed pause and tries
        // again, and the first success ends the loop.
        while (FlagReader.CanReconnect.Invoke(this))
        {
            try
            {
                ConnectionCalls.Connect.Invoke(connection, relayName, true);
                return;
            }
            catch
            {
                WaitCalls.Sleep.Invoke(Module1.fl<int>(-2147483624));
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnConnected()
    {
        // New objects on every connect, so bindings from an earlier session are not carried over.
        panel = (CockpitPanel)ObjectFactory.CreatePanel.Invoke();
        panelState = (CockpitPanelState)ObjectFactory.CreatePanelState.Invoke();

        Dictionary<string, PanelSignal> panelSignals = SignalMap.Build.Invoke((Type)SignalAccessors.GetValueType.Invoke(panel), panel);
        Dictionary<string, PanelSignal> stateSignals = SignalMap.Build.Invoke((Type)SignalAccessors.GetValueType.Invoke(panelState), panelState);

        // Each data ref the sim reports is bound to the panel signal and the state signal of the
        // same name; names with no matching description are left unbound.
        foreach (DataRefDescription description in DataRefSource.GetAll.Invoke(connection))
        {
            string name = StringConverter.DataRefName.Invoke(description);
            PanelSignal panelSignal;
            if (panelSignals.TryGetValue(name, out panelSignal))
            {
                SignalBinder.Bind.Invoke(panelSignal, description, connection);
            }

            PanelSignal stateSignal;
            if (stateSignals.TryGetValue(name, out stateSignal))
            {
                SignalBinder.Bind.Invoke(stateSignal, description, connection);
            }
        }

        foreach (KeyValuePair<string, PanelSignal> entry in panelSignals)
        {
            // Only signals bound above switch on their panel option; unbound ones change nothing.
            if (SignalAccessors.GetDataRef.Invoke(entry.Value) == null)
            {
                continue;
            }

            string key = entry.Key;
            if (key == Module1.ev<string>(-979907696))
            {
                PanelOptions.EnableOption1.Invoke(panel, true);
            }
            else if (key == Module1.ev<string>(369866151))
            {
                PanelOptions.EnableOption2.Invoke(panel, true);
            }
            else if (key == Module1.ff<string>(-649016877))
            {
                PanelOptions.EnableOption3.Invoke(panel, true);
            }
            else if (key == Module1.ex<string>(1002705981))
            {
                PanelOptions.EnableOption4.Invoke(panel, true);
            }
            else if (key == Module1.fh<string>(-1780396193))
            {
                PanelOptions.EnableOption5.Invoke(panel, true);
            }
            else if (key == Module1.fn<string>(-1597409465))
            {
                PanelOptions.EnableOption6.Invoke(panel, true);
            }
            else if (key == Module1.ez<string>(-1039938102))
            {
                PanelOptions.EnableOption7.Invoke(panel, true);
            }
            else if (key == Module1.fn<string>(-1362675650))
            {
                PanelOptions.EnableOption8.Invoke(panel, true);
            }
            else if (key == Module1.ev<string>(-1625805870))
            {
                PanelOptions.EnableOption9.Invoke(panel, true);
            }
        }

        foreach (KeyValuePair<string, PanelSignal> entry in stateSignals)
        {
            SignalAccessors.GetDataRef.Invoke(entry.Value);
        }

        // Set last so OnRefresh ignores refreshes until every binding and option is in place.
        isConnected = true;
    }

    private void OnDisconnected()
    {
        isConnected = false;
        // Clearing isClosed makes the readiness check and closeHandler run again after the next
        // connection.
        isClosed = false;
        // Reconnect loops with sleeps, so it is handed to Background.Run instead of running
        // inline.
        Background.Run.Invoke(new Action(Reconnect));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnRefresh()
    {
        if (!isConnected)
        {
            return;
        }

        if (!isClosed)
        {
            // Ready unless some required, non-optional, bound signal still reports FromSim; then
            // this refresh returns without sending anything.
            bool ready = true;
            foreach (KeyValuePair<string, PanelSignal> entry in SignalMap.Build.Invoke((Type)SignalAccessors.GetValueType.Invoke(panel), panel))
            {
                PanelSignal signal = entry.Value;
                if (FlagReader.IsRequired.Invoke(signal)
                    && !optionalSignals.Contains(StringConverter.SignalName.Invoke(signal))
                    && SignalAccessors.GetDataRef.Invoke(signal) != null
                    && DataRefStates.GetState.Invoke(SignalAccessors.GetDataRef.Invoke(signal)) == DataRefStateEnum.FromSim)
                {
                    ready = false;
                    break;
                }
            }

            if (!ready)
            {
                return;
            }

            // isClosed makes this check and closeHandler happen once per connection; later
            // refreshes go straight to serializing.
            isClosed = true;
            closeHandler.Invoke();
        }

        byte[] buffer = new byte[Module1.fd<int>(2035271149)];
        int length = PanelSerializer.WriteMain.Invoke(panel, buffer);
        // The main block is sent only when the written length equals the panel's expected size, so
        // a short write is dropped.
        if (length == NumberHelper.GetPanelLength.Invoke(panel))
        {
            dataHandler.Invoke(buffer, length);
        }

        if (FlagReader.HasExtraBlock.Invoke(panel))
        {
            byte[] extraBuffer = new byte[Module1.fh<int>(1468222325)];
            int extraLength = PanelSerializer.WriteExtra.Invoke(panel, extraBuffer);
            // Sent only when more than 5 bytes were written; a write of 5 bytes or fewer is
            // discarded.
            if (extraLength > 5)
            {
                dataHandler.Invoke(extraBuffer, extraLength);
            }
        }

        if (FlagReader.HasOptionalBlock.Invoke(panel))
        {
            byte[] optionalBuffer = new byte[Module1.ff<int>(-18566945)];
            int optionalLength = PanelSerializer.WriteOptional.Invoke(panel, optionalBuffer);
            if (optionalLength > 5)
            {
                dataHandler.Invoke(optionalBuffer, optionalLength);
            }
        }
    }
}
