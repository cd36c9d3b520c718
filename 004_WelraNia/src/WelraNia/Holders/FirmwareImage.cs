using System;
using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Common;
using WelraNia.Network;
using WelraNia.View.ContentPages;

/// <summary>
/// Proxy holder: downloads a firmware image (size checked) to a temporary file.
/// </summary>
internal static partial class FirmwareImage
{
    internal static readonly Func<FirmwareInfo, Func<float, Task>, Task<string>> Download = FirmwareFetcher.Download;
}
