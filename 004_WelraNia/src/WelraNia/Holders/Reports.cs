using System.Collections.Generic;

/// <summary>
/// Proxy holder: the About window's installation report. Its data is the configurator's
/// install-scan result (ConfigLoader); until one has been loaded the report is empty.
/// </summary>
internal static partial class Reports
{
    internal static readonly ConfigLoader Loader = new ConfigLoader();

    internal static ConfigLoader.InstallState State => Loader.Config?.InstallState ?? new ConfigLoader.InstallState();

    internal static ConfigLoader.DirectoryPaths Directories => Loader.Config?.Directories ?? new ConfigLoader.DirectoryPaths();

    /// <summary>
    /// The folders found for each simulator, in the report's section order.
    /// </summary>
    internal static class SectionLists
    {
        internal static List<string> Msfs2020Community(ConfigLoader.DirectoryPaths d) => d.Msfs2020CommunityDirectories ?? new List<string>();
        internal static List<string> Msfs2020LocalState(ConfigLoader.DirectoryPaths d) => d.Msfs2020LocalStateDirectories ?? new List<string>();
        internal static List<string> Msfs2024Community(ConfigLoader.DirectoryPaths d) => d.Msfs2024CommunityDirectories ?? new List<string>();
        internal static List<string> Msfs2024LocalState(ConfigLoader.DirectoryPaths d) => d.Msfs2024LocalStateDirectories ?? new List<string>();
        internal static List<string> FsxInstall(ConfigLoader.DirectoryPaths d) => d.FsxInstallDirectories ?? new List<string>();
        internal static List<string> FsxSteamInstall(ConfigLoader.DirectoryPaths d) => d.FsxSteamInstallDirectories ?? new List<string>();
        internal static List<string> P3Dv1Install(ConfigLoader.DirectoryPaths d) => d.P3Dv1InstallDirectories ?? new List<string>();
        internal static List<string> P3Dv2Install(ConfigLoader.DirectoryPaths d) => d.P3Dv2InstallDirectories ?? new List<string>();
        internal static List<string> P3Dv3Install(ConfigLoader.DirectoryPaths d) => d.P3Dv3InstallDirectories ?? new List<string>();
        internal static List<string> P3Dv3Addon(ConfigLoader.DirectoryPaths d) => d.P3Dv3AddonDirectories ?? new List<string>();
        internal static List<string> P3Dv4Install(ConfigLoader.DirectoryPaths d) => d.P3Dv4InstallDirectories ?? new List<string>();
        internal static List<string> P3Dv4Addon(ConfigLoader.DirectoryPaths d) => d.P3Dv4AddonDirectories ?? new List<string>();
        internal static List<string> P3Dv5Install(ConfigLoader.DirectoryPaths d) => d.P3Dv5InstallDirectories ?? new List<string>();
        internal static List<string> P3Dv5Addon(ConfigLoader.DirectoryPaths d) => d.P3Dv5AddonDirectories ?? new List<string>();
        internal static List<string> XPlane11Install(ConfigLoader.DirectoryPaths d) => d.XPlane11InstallDirectories ?? new List<string>();
        internal static List<string> XPlane12Install(ConfigLoader.DirectoryPaths d) => d.XPlane12InstallDirectories ?? new List<string>();
    }

    /// <summary>
    /// The add-on flags of each aircraft, in the report's line order.
    /// </summary>
    internal static class FlagValues
    {
        internal static ConfigLoader.AircraftFlags Pmdg737Ngx(ConfigLoader.InstallState s) => s.Pmdg737Ngx;
        internal static ConfigLoader.AircraftFlags Pmdg737NgxU(ConfigLoader.InstallState s) => s.Pmdg737NgxU;
        internal static ConfigLoader.AircraftFlags Pmdg747(ConfigLoader.InstallState s) => s.Pmdg747;
        internal static ConfigLoader.AircraftFlags Pmdg777(ConfigLoader.InstallState s) => s.Pmdg777;
        internal static ConfigLoader.AircraftFlags IFly737Ng(ConfigLoader.InstallState s) => s.IFly737Ng;
        internal static ConfigLoader.AircraftFlags IFly737Max(ConfigLoader.InstallState s) => s.IFly737Max;
        internal static ConfigLoader.AircraftFlags Zibo737Ng(ConfigLoader.InstallState s) => s.Zibo737Ng;
        internal static ConfigLoader.AircraftFlags Ixeg737Cl(ConfigLoader.InstallState s) => s.Ixeg737Cl;
        internal static ConfigLoader.AircraftFlags LevelUp737Ng(ConfigLoader.InstallState s) => s.LevelUp737Ng;
        internal static ConfigLoader.AircraftFlags MsfsPmdg737Ng(ConfigLoader.InstallState s) => s.MsfsPmdg737Ng;
        internal static ConfigLoader.AircraftFlags MsfsPmdg777(ConfigLoader.InstallState s) => s.MsfsPmdg777;
        internal static ConfigLoader.AircraftFlags FbwA32nx(ConfigLoader.InstallState s) => s.FbwA32nx;
        internal static ConfigLoader.AircraftFlags HdwA339x(ConfigLoader.InstallState s) => s.HdwA339x;
        internal static ConfigLoader.AircraftFlags FenixA320(ConfigLoader.InstallState s) => s.FenixA320;
        internal static ConfigLoader.AircraftFlags FenixA319A321(ConfigLoader.InstallState s) => s.FenixA319A321;
        internal static ConfigLoader.AircraftFlags ToLissA319(ConfigLoader.InstallState s) => s.ToLissA319;
        internal static ConfigLoader.AircraftFlags ToLissA320(ConfigLoader.InstallState s) => s.ToLissA320;
        internal static ConfigLoader.AircraftFlags ToLissA321(ConfigLoader.InstallState s) => s.ToLissA321;
        internal static ConfigLoader.AircraftFlags ToLissA346(ConfigLoader.InstallState s) => s.ToLissA346;
        internal static ConfigLoader.AircraftFlags FlightFactorA320U(ConfigLoader.InstallState s) => s.FlightFactorA320U;
        internal static ConfigLoader.AircraftFlags AerosoftA318(ConfigLoader.InstallState s) => s.AerosoftA318;
        internal static ConfigLoader.AircraftFlags AerosoftA319(ConfigLoader.InstallState s) => s.AerosoftA319;
        internal static ConfigLoader.AircraftFlags AerosoftA320(ConfigLoader.InstallState s) => s.AerosoftA320;
        internal static ConfigLoader.AircraftFlags AerosoftA321(ConfigLoader.InstallState s) => s.AerosoftA321;
    }
}
