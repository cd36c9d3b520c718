using WelraNia.View;
using System.Threading.Tasks;

/**
 * @brief Holds two tab contents and runs their asynchronous steps one after the other.
 */
internal class TabPairAsyncHost
{
    private readonly ITabContent _firstTab;
    private readonly ITabContent _secondTab;

    internal ITabContent FirstTab
    {
        get
        {
            return _firstTab;
        }
    }

    internal ITabContent SecondTab
    {
        get
        {
            return _secondTab;
        }
    }

    internal TabPairAsyncHost(ITabContent firstTab, ITabContent secondTab)
    {
        // Tabs are not null-checked here.
        _firstTab = firstTab;
        _secondTab = secondTab;
    }

    /**
     * @brief Initializes the first tab, then the second one.
     */
    internal async Task InitializeAsync()
    {
        // The second tab starts only after the first finishes; if the first throws, the second
        // never runs.
        await FirstTab.InitializeAsync();
        await SecondTab.InitializeAsync();
    }

    /**
     * @brief Refreshes the first tab, then the second one.
     */
    internal async Task RefreshAsync()
    {
        // Same order and failure rule as initialization.
        await FirstTab.RefreshAsync();
        await SecondTab.RefreshAsync();
    }
}
