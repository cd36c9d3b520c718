/*
 * Pairs a left and a right tab content, fixed at construction, and passes loading and refresh
 * requests to both, one after the other.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

internal class DualTabHost
{
    internal WelraNia.View.ITabContent LeftTab
    {
        get
        {
            return this.leftTab;
        }
    }

    internal WelraNia.View.ITabContent RightTab
    {
        get
        {
            return this.rightTab;
        }
    }

    internal DualTabHost(WelraNia.View.ITabContent left, WelraNia.View.ITabContent right)
    {
        this.leftTab = left;
        this.rightTab = right;
    }

    internal async Task StartLoading()
    {
        // Awaiting in order means the right tab starts only after the left finishes, and if the
        // left tab's task faults, the right tab is never started.
        await this.LeftTab.StartLoading();
        await this.RightTab.StartLoading();
    }

    internal async Task Refresh()
    {
        await this.LeftTab.Refresh();
        await this.RightTab.Refresh();
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly WelraNia.View.ITabContent leftTab;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly WelraNia.View.ITabContent rightTab;
}
