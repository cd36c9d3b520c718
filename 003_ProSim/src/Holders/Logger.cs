using System.Diagnostics;

// Proxy holder (missing class of the project): the log call of ProSimDataRefClient's loop.
internal static class Logger
{
    internal static void Log(string message) => Trace.WriteLine(message);
}
