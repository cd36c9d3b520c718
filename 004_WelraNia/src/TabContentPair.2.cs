/*
 * Bundles two tab contents so they can be passed around as one value; both are set when it is
 * built and cannot be changed afterwards.
 */
using WelraNia.View;

internal class TabContentPair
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

    /// <summary>
    /// Stores both arguments exactly as given, including null.
    /// </summary>
    internal TabContentPair(ITabContent firstTab, ITabContent secondTab)
    {
        _firstTab = firstTab;
        _secondTab = secondTab;
    }
}
