using System;
using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Common;
using WelraNia.Network;
using WelraNia.View.ContentPages;

/// <summary>
/// Proxy holder: awaits one step of the update flow.
/// </summary>
internal static partial class TaskRunner
{
    internal static readonly Func<Task, Task> Run = step => step;
}
