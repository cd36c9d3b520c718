/*
 * Holds two ITabContent values fixed at construction and runs two async sequences over the pair,
 * each feeding results of SlotTable delegates applied to this pair into another delegate.
 */
using System.Threading.Tasks;
using WelraNia.View;
using Registry;

internal class TabContentPair
{
	private readonly ITabContent _first;

	private readonly ITabContent _second;

	internal ITabContent First => _first;

	internal ITabContent Second => _second;

	internal TabContentPair(ITabContent first, ITabContent second)
	{
		_first = first;
		_second = second;
	}

	internal async Task RunFirstAsync()
	{
		// The second call starts only after this awaited task completes, so both steps run in
		// sequence, never concurrently.
		await SlotTable.Slot073.Invoke(SlotTable.Slot074.Invoke(this));
		await SlotTable.Slot073.Invoke(SlotTable.Slot075.Invoke(this));
	}

	internal async Task RunSecondAsync()
	{
		// Same two-step order as RunFirstAsync, but through Slot071.
		await SlotTable.Slot071.Invoke(SlotTable.Slot074.Invoke(this));
		await SlotTable.Slot071.Invoke(SlotTable.Slot075.Invoke(this));
	}
}
