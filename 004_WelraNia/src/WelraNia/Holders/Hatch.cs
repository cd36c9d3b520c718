using System;
using System.Threading.Tasks;
using WelraNia.Common;

/// <summary>
/// Proxy holder: runs an action on the UI thread.
/// </summary>
internal static partial class Hatch
{
    internal static readonly Func<Action, Task> Lid = Helpers.DispatcherInvoke;
}

/// <summary>
/// Proxy holder members of the FCU_A320 and EFIS_A320_L test pages (devicetest): run an action
/// on the UI thread.
/// </summary>
internal static partial class Hatch
{
    internal static readonly global::System.Func<global::System.Action, global::System.Threading.Tasks.Task> Hinge = global::WelraNia.Common.Helpers.DispatcherInvoke;
    internal static readonly global::System.Func<global::System.Action, global::System.Threading.Tasks.Task> Seal = global::WelraNia.Common.Helpers.DispatcherInvoke;
}

// Main window (core).
internal static partial class Hatch
{
    internal static readonly Func<Action, Task> Run = Helpers.DispatcherInvoke;
}
