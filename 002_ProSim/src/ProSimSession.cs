/*
 * Bridges a ProSim connection to a stream sink. Each time it connects, it builds a new tick reader
 * and serializer and binds their data refs to the matching server descriptions. On every tick it
 * first waits until all reader bindings are ready, then flushes once, and after that writes each
 * read of the expected length. On disconnect it clears both flags and retries connecting in the
 * background while auto-reconnect is on.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ProSimSDK;

internal class ProSimSession : StreamSinkBase
{
    private readonly ProSimConnect connection;

    /// <summary>
    /// Static, so it is shared by every session; each connect replaces it, and OnUpdate always
    /// reads the latest instance.
    /// </summary>
    private static AircraftTickReader tickReader;

    private static NullSerializer serializer;

    internal ProSimSession(string sourceName, Action<byte[], int> writeBlock, Action onFlush)
        : base(sourceName, writeBlock, onFlush)
    {
        connection = new ProSimConnect();
        connection.onConnect += OnConnected;
        connection.onDisconnect += OnDisconnected;
        connection.onTick += OnUpdate;
    }

    internal override void Reset()
    {
        connection.CloseConnection();
    }

    internal override int ReadBlock(byte[] b, int handle)
    {
        // Only the serializer's handle yields a result, which is just its header size because
        // ReadValue returns zero; any other handle, or a call before the first connect, gives 0.
        if (serializer != null && handle == serializer.GetHandle())
        {
            return serializer.ReadValue(b) + serializer.GetHeaderSize();
        }
        return 0;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ConnectLoop()
    {
        // Retries at once after each failure until Connect returns without throwing or
        // auto-reconnect is turned off.
        while (connection.GetAutoReconnect())
        {
            try
            {
                connection.Connect(sourceName, true);
                return;
            }
            catch
            {
                Console.WriteLine(@"Connecting to ProSim failed...");
            }
        }
    }

    private void OnConnected()
    {
        List<DataRefDescription> descriptions = connection.GetDataRefDescriptions();
        tickReader = new AircraftTickReader();
        serializer = new NullSerializer();
        Dictionary<string, DataBinding> readerBindings = DataRefRegistry.GetBindings(tickReader.GetType(), tickReader);
        Dictionary<string, DataBinding> serializerBindings = DataRefRegistry.GetBindings(serializer.GetType(), serializer);
        foreach (DataRefDescription item in descriptions)
        {
            string name = item.ProSimName;
            if (readerBindings.TryGetValue(name, out var readerBinding))
            {
                DataRefBinder.Bind(readerBinding, item, connection);
            }
            if (serializerBindings.TryGetValue(name, out var serializerBinding))
            {
                DataRefBinder.Bind(serializerBinding, item, connection);
            }
        }
        // Set last so that OnUpdate ignores any tick that arrives before the bindings are in
        // place.
        isOpen = true;
    }

    private void OnDisconnected()
    {
        isOpen = false;
        // Clearing this makes the next connection redo the readiness check and flush again.
        isClosed = false;
        // Runs the retry loop off the event thread so this handler returns immediately.
        Task.Run(new Action(ConnectLoop));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnUpdate()
    {
        if (!isOpen)
        {
            return;
        }
        if (!isClosed)
        {
            // A binding counts as not ready if no ProSim description matched its name or its state
            // is still uninitialized; the check repeats on every tick until all bindings pass.
            bool allReady = true;
            foreach (var entry in DataRefRegistry.GetBindings(tickReader.GetType(), tickReader))
            {
                DataBinding value = entry.Value;
                if (value.GetDataRefDescription() == null)
                {
                    allReady = false;
                }
                else if (value.GetState() == DataRefStateEnum.Uninitialized)
                {
                    allReady = false;
                }
            }
            if (allReady)
            {
                // Set before onFlush so the flush happens only once per connection.
                isClosed = true;
                onFlush();
            }
            return;
        }
        byte[] buffer = new byte[tickReader.GetBufferSize()];
        int length = tickReader.Read(buffer);
        // Reads whose length differs from the expected length are dropped rather than written.
        if (length == tickReader.GetExpectedLength())
        {
            writeBlock(buffer, length);
        }
    }
}
