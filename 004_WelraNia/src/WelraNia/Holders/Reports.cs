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
        internal static List<string> List01(ConfigLoader.DirectoryPaths d) => d.Msfs2020CommunityDirectories ?? new List<string>();
        internal static List<string> List02(ConfigLoader.DirectoryPaths d) => d.Msfs2020LocalStateDirectories ?? new List<string>();
        internal static List<string> List03(ConfigLoader.DirectoryPaths d) => d.Msfs2024CommunityDirectories ?? new List<string>();
        internal static List<string> List04(ConfigLoader.DirectoryPaths d) => d.Msfs2024LocalStateDirectories ?? new List<string>();
        internal static List<string> List05(ConfigLoader.DirectoryPaths d) => d.FsxInstallDirectories ?? new List<string>();
        internal static List<string> List06(ConfigLoader.DirectoryPaths d) => d.FsxSteamInstallDirectories ?? new List<string>();
        internal static List<string> List07(ConfigLoader.DirectoryPaths d) => d.P3Dv1InstallDirectories ?? new List<string>();
        internal static List<string> List08(ConfigLoader.DirectoryPaths d) => d.P3Dv2InstallDirectories ?? new List<string>();
        internal static List<string> List09(ConfigLoader.DirectoryPaths d) => d.P3Dv3InstallDirectories ?? new List<string>();
        internal static List<string> List10(ConfigLoader.DirectoryPaths d) => d.P3Dv3AddonDirectories ?? new List<string>();
        internal static List<string> List11(ConfigLoader.DirectoryPaths d) => d.P3Dv4InstallDirectories ?? new List<string>();
        internal static List<string> List12(ConfigLoader.DirectoryPaths d) => d.P3Dv4AddonDirectories ?? new List<string>();
        internal static List<string> List13(ConfigLoader.DirectoryPaths d) => d.P3Dv5InstallDirectories ?? new List<string>();
        internal static List<string> List14(ConfigLoader.DirectoryPaths d) => d.P3Dv5AddonDirectories ?? new List<string>();
        internal static List<string> List15(ConfigLoader.DirectoryPaths d) => d.XPlane11InstallDirectories ?? new List<string>();
        internal static List<string> List16(ConfigLoader.DirectoryPaths d) => d.XPlane12InstallDirectories ?? new List<string>();
    }

    /// <summary>
    /// The add-on flags of each aircraft, in the report's line order.
    /// </summary>
    internal static class FlagValues
    {
        internal static ConfigLoader.AircraftFlags Value01(ConfigLoader.InstallState s) => s.Pmdg737Ngx;
        internal static ConfigLoader.AircraftFlags Value02(ConfigLoader.InstallState s) => s.Pmdg737NgxU;
        internal static ConfigLoader.AircraftFlags Value03(ConfigLoader.InstallState s) => s.Pmdg747;
        internal static ConfigLoader.AircraftFlags Value04(ConfigLoader.InstallState s) => s.Pmdg777;
        internal static ConfigLoader.AircraftFlags Value05(ConfigLoader.InstallState s) => s.IFly737Ng;
        internal static ConfigLoader.AircraftFlags Value06(ConfigLoader.InstallState s) => s.IFly737Max;
        internal static ConfigLoader.AircraftFlags Value07(ConfigLoader.InstallState s) => s.Zibo737Ng;
        internal static ConfigLoader.AircraftFlags Value08(ConfigLoader.InstallState s) => s.Ixeg737Cl;
        internal static ConfigLoader.AircraftFlags Value09(ConfigLoader.InstallState s) => s.LevelUp737Ng;
        internal static ConfigLoader.AircraftFlags Value10(ConfigLoader.InstallState s) => s.MsfsPmdg737Ng;
        internal static ConfigLoader.AircraftFlags Value11(ConfigLoader.InstallState s) => s.MsfsPmdg777;
        internal static ConfigLoader.AircraftFlags Value12(ConfigLoader.InstallState s) => s.FbwA32nx;
        internal static ConfigLoader.AircraftFlags Value13(ConfigLoader.InstallState s) => s.HdwA339x;
        internal static ConfigLoader.AircraftFlags Value14(ConfigLoader.InstallState s) => s.FenixA320;
        internal static ConfigLoader.AircraftFlags Value15(ConfigLoader.InstallState s) => s.FenixA319A321;
        internal static ConfigLoader.AircraftFlags Value16(ConfigLoader.InstallState s) => s.ToLissA319;
        internal static ConfigLoader.AircraftFlags Value17(ConfigLoader.InstallState s) => s.ToLissA320;
        internal static ConfigLoader.AircraftFlags Value18(ConfigLoader.InstallState s) => s.ToLissA321;
        internal static ConfigLoader.AircraftFlags Value19(ConfigLoader.InstallState s) => s.ToLissA346;
        internal static ConfigLoader.AircraftFlags Value20(ConfigLoader.InstallState s) => s.FlightFactorA320U;
        internal static ConfigLoader.AircraftFlags Value21(ConfigLoader.InstallState s) => s.AerosoftA318;
        internal static ConfigLoader.AircraftFlags Value22(ConfigLoader.InstallState s) => s.AerosoftA319;
        internal static ConfigLoader.AircraftFlags Value23(ConfigLoader.InstallState s) => s.AerosoftA320;
        internal static ConfigLoader.AircraftFlags Value24(ConfigLoader.InstallState s) => s.AerosoftA321;
    }
}
