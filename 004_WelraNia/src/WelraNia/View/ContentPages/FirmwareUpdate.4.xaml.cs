/*
 * Pushes a step text, an indeterminate flag and a percentage into this page, then awaits
 * RegisterProgressBindings through the UI dispatcher.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace WelraNia.View.ContentPages;

public partial class FirmwareUpdate : Page, ITabContent, INotifyPropertyChanged
{
    internal async Task ApplySettingsAsync(string payload, bool isEnabled, float level)
    {
        Tags.Holder22.SetStepText.Invoke(this, payload);
        Flags.Group69.SetProgressIndeterminate.Invoke(this, isEnabled);
        Codes.Group07.SetProgressPercent.Invoke(this, level);
        // Runs after all three values are set, so the bindings it registers see them.
        await UiThread.Dispatch.Invoke(new Action(RegisterProgressBindings));
    }
}
