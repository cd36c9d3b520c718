using System;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Network;

/// <summary>
/// Proxy holder: each member stands for the call written in it.
/// </summary>
internal static partial class Markers
{
    internal static partial class Group47
    {
        /// <summary>
        /// The firmware list's entry for a firmware-update type, or null.
        /// </summary>
        internal static readonly Func<DfuDeviceType, object> FirmwareForDfuType = dfuType => FirmwareFetcher.GetFirmwareByDfuType(dfuType);
    }
}
