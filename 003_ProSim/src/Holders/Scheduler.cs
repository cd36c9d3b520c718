using System;
using System.Threading.Tasks;

// Proxy holder (missing class of the project): runs the reconnect loop off the event thread.
internal static class Scheduler
{
    internal static void Run(Action action) => Task.Run(action);
}
