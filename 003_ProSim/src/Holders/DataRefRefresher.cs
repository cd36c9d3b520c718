using System;
using System.Reflection;

// Proxy holder (missing class of the project): ProSimDataRefClient.Initialize starts the first
// connect through it; like the other proxies it is bound to the client's private connect loop.
internal static class DataRefRefresher
{
    private static readonly Action<ProSimDataRefClient> reconnectLoop = (Action<ProSimDataRefClient>)Delegate.CreateDelegate(
        typeof(Action<ProSimDataRefClient>), typeof(ProSimDataRefClient).GetMethod("ReconnectLoop", BindingFlags.Instance | BindingFlags.NonPublic));

    internal static void mt(ProSimDataRefClient client) => reconnectLoop(client);
}
