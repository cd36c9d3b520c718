using System;
using System.Threading.Tasks;
using WelraNia;
using WelraNia.Bridge;

/// <summary>
/// Proxy holder: the main window's start-up callbacks.
/// </summary>
internal static partial class Tiller
{
    /// <summary>
    /// The bridge's first ping (again after each restart).
    /// </summary>
    internal static Func<Task> OnFirstPing
    {
        get => UdpCommunication.OnFirstPing;
        set => UdpCommunication.OnFirstPing = value;
    }

    /// <summary>
    /// A newer program version was found.
    /// </summary>
    internal static Func<Task> OnUpdateAvailable
    {
        get => Updater.OnUpdateAvailable;
        set => Updater.OnUpdateAvailable = value;
    }
}
