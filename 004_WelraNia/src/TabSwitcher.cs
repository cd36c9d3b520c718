/*
 * Switches two tab contents to the same view, awaiting the first tab before the second so their
 * switches never overlap.
 */
using System.Threading.Tasks;
using WelraNia.View;

internal class TabSwitcher
{
    private readonly ITabContent firstTab;

    private readonly ITabContent secondTab;

    internal TabSwitcher(ITabContent firstTab, ITabContent secondTab)
    {
        this.firstTab = firstTab;
        this.secondTab = secondTab;
    }

    internal ITabContent FirstTab => firstTab;

    internal ITabContent SecondTab => secondTab;

    internal async Task ShowFirstAsync()
    {
        await FirstTab.SwitchToFirstAsync();
        await SecondTab.SwitchToFirstAsync();
    }

    internal async Task ShowSecondAsync()
    {
        // If the first tab's switch throws, the second tab is not switched.
        await FirstTab.SwitchToSecondAsync();
        await SecondTab.SwitchToSecondAsync();
    }
}
