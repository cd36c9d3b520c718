using System;
using System.Threading.Tasks;
using WelraNia.Bridge;

/// <summary>
/// Proxy holder: hands work to the live link to the bridge.
/// </summary>
internal static partial class Sensor
{
    /// <summary>
    /// Runs the work on the current UDP link; without a link nothing runs.
    /// </summary>
    internal static readonly Func<Func<UdpCommunication, Task>, Task> RunOnUdpCommunication = BridgeProcess.RunOnUdpCommunication;
}

// Main window (core).
internal static partial class Sensor
{
    internal static readonly Func<Func<UdpCommunication, Task>, Task> RunOnUdp = BridgeProcess.RunOnUdpCommunication;
}
