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
