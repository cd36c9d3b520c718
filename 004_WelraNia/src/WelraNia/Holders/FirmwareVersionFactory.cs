using System;
using WelraNia.Bridge;

/// <summary>
/// Proxy holder: an empty firmware version ("0").
/// </summary>
internal static partial class FirmwareVersionFactory
{
    internal static readonly Func<bool, object> Create = isEmpty => new FirmwareVersionInfo(isEmpty);
}
