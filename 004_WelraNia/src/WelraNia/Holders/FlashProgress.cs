using System;
using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Common;
using WelraNia.Network;
using WelraNia.View.ContentPages;

/// <summary>
/// Proxy holder: shows a step text and progress on the Firmware Update page.
/// </summary>
internal static partial class FlashProgress
{
    internal static Task ShowStep(FirmwareUpdate page, string payload, bool isEnabled, float level) => page.ApplySettingsAsync(payload, isEnabled, level);
}
