using System;
using System.Reflection;

// Proxy holder (missing class of the project): ProSimDataRefClient.Initialize starts the first
// connect through it; bound to the client's private connect loop, which it runs on a task as the
// disconnect handler does (Scheduler.Run), so that the start goes on to the parent watch.
internal static class DataRefRefresher
{
    private static readonly Action<ProSimDataRefClient> reconnectLoop = (Action<ProSimDataRefClient>)Delegate.CreateDelegate(
        typeof(Action<ProSimDataRefClient>), typeof(ProSimDataRefClient).GetMethod("ReconnectLoop", BindingFlags.Instance | BindingFlags.NonPublic));

    internal static void StartReconnectLoop(ProSimDataRefClient client) => Scheduler.Run(() => reconnectLoop(client));
}
