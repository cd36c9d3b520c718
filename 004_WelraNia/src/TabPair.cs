using System.Threading.Tasks;
using WelraNia.View;

internal class TabPair
{
    private readonly ITabContent first;
    private readonly ITabContent second;

    internal ITabContent First { get { return first; } }
    internal ITabContent Second { get { return second; } }

    internal TabPair(ITabContent b, ITabContent d)
    {
        first = b;
        second = d;
    }

    internal async Task RunFirstAsync()
    {
        await TabContentManager.SwapTabToMainStaFromSubThread(First);
        await TabContentManager.SwapTabToMainStaFromSubThread(Second);
    }

    internal async Task RunSecondAsync()
    {
        await TabContentManager.SwapTabToMainStaFromAnotherSta(First);
        await TabContentManager.SwapTabToMainStaFromAnotherSta(Second);
    }
}
