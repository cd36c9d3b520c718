/*
 * Holds two tab contents as a pair and starts or stops both of them in sequence.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using WelraNia.View;
using Microsoft.Win32;

class TabPair {
    private readonly ITabContent leftTab;
    private readonly ITabContent rightTab;

    internal ITabContent LeftTab => leftTab;

    internal ITabContent RightTab => rightTab;

    internal TabPair(ITabContent left, ITabContent right) {
        leftTab = left;
        rightTab = right;
    }

    internal async Task StartTabsAsync() {
        // The second await begins only after the first task finishes, so the two tabs never start
        // concurrently.
        await AsyncHelpers.AwaitAdapters.anb.Invoke(AsyncHelpers.AwaitAdapters.anc.Invoke(this));
        await AsyncHelpers.AwaitAdapters.anb.Invoke(AsyncHelpers.AwaitAdapters.ane.Invoke(this));
    }

    internal async Task StopTabsAsync() {
        // Stopping uses the same two calls in the same order, one after the other.
        await AsyncHelpers.AwaitAdapters.amz.Invoke(AsyncHelpers.AwaitAdapters.anc.Invoke(this));
        await AsyncHelpers.AwaitAdapters.amz.Invoke(AsyncHelpers.AwaitAdapters.ane.Invoke(this));
    }
}
