using System.Threading.Tasks;
using WelraNia.Bridge;

/// <summary>
/// Proxy holder: asks the bridge to run the auto-configurator.
/// </summary>
internal static partial class AutoConfigurator
{
    /// <summary>
    /// Msfs2024 runs the PMDG part only, Msfs2020 the whole configurator.
    /// </summary>
    internal static Task Run(SimName pmdgOnly) => new Configurator().Run(pmdgOnly == SimName.Msfs2024);

    internal static Task Run(ConfiguratorMode mode) => new Configurator().Run(false);
}

/// <summary>
/// The configurator flag that AutoConfigurator.Run takes: Msfs2024 = PMDG only.
/// </summary>
internal enum SimName
{
    Msfs2020 = 0,
    Msfs2024 = 1,
}

/// <summary>
/// Default = the whole configurator, as run once at start.
/// </summary>
internal enum ConfiguratorMode
{
    Default = 0,
}
