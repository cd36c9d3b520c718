using System;
using System.Threading.Tasks;
using WelraNia.Common;

/// <summary>
/// Proxy holder: runs an action on the UI thread.
/// </summary>
internal static partial class UiThread
{
    internal static readonly Func<Action, Task> Dispatch = Helpers.DispatcherInvoke;
}

/// <summary>
/// Proxy holder members of the FCU_A320 and EFIS_A320_L test pages (devicetest): run an action
/// on the UI thread.
/// </summary>
internal static partial class UiThread
{
    internal static readonly global::System.Func<global::System.Action, global::System.Threading.Tasks.Task> DispatchFcu = global::WelraNia.Common.Helpers.DispatcherInvoke;
    internal static readonly global::System.Func<global::System.Action, global::System.Threading.Tasks.Task> DispatchEfis = global::WelraNia.Common.Helpers.DispatcherInvoke;
}

// Main window (core).
internal static partial class UiThread
{
    internal static readonly Func<Action, Task> Run = Helpers.DispatcherInvoke;
}
