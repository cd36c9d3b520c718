/*
 * Turns a JSON byte buffer into a typed configuration tree and keeps the last tree that parsed.
 * LoadFromBytes wraps the bytes in a stream and runs DataContractJsonSerializer with AppConfig as
 * the root type. It stores the result in Config only when parsing succeeds. AppConfig holds lists
 * of option, plugin and auto-start entries, a single entry for each of two addon slots, an
 * InstallState of per-simulator booleans and per-aircraft bit masks, and a DirectoryPaths of
 * string lists. Each JSON key comes from a DataMember Name rather than the C# property name, and
 * both enums are read as integers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

/// <summary>
/// Holds at most one parsed AppConfig per instance. Callers create a loader, call LoadFromBytes one
/// or more times, then read Config, which stays null until a load has succeeded.
/// </summary>
internal class ConfigLoader
{
    /// <summary>
    /// Backing store for Config. Its default null means nothing has loaded yet, and it stays null
    /// after a failed first load.
    /// </summary>
    private ConfigLoader.AppConfig config;

    /// <summary>
    /// Check this for null before reading nested members, since no load may have succeeded. Each
    /// successful load replaces the whole tree and does not merge into the previous one.
    /// </summary>
    internal ConfigLoader.AppConfig Config
    {
        get
        {
            return this.config;
        }
        // Private, so within this class only LoadFromBytes assigns it, and only with a non-null
        // object.
        private set
        {
            this.config = value;
        }
    }

    /// <summary>
    /// Parses data as JSON and, when that yields an AppConfig, makes it the current Config. On any
    /// parse error the earlier Config is kept and no exception escapes from the parse itself. A
    /// null array behaves differently: the MemoryStream constructor throws before the guarded
    /// region, so that ArgumentNullException reaches the caller. An empty array fails inside the
    /// parse and leaves Config as it was. Returns this, so a call can be chained straight into
    /// .Config.
    /// </summary>
    internal ConfigLoader LoadFromBytes(byte[] data)
    {
        // The stream reads directly over the caller's array and must live only as long as this
        // call, which the finally block below ensures.
        MemoryStream memoryStream = new MemoryStream(data);
        try
        {
            // Built for AppConfig as the root type, so the JSON must be a single object whose keys
            // match the DataMember names declared in the nested classes.
            DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(ConfigLoader.AppConfig));
            object obj = null;
            // Every exception from ReadObject is swallowed here. Causes include malformed JSON, a
            // truncated buffer, or a value of the wrong type anywhere in the tree, such as an
            // array where P3Dv4Addon expects one object. Any such failure discards the whole
            // document, not just the bad member.
            try
            {
                obj = dataContractJsonSerializer.ReadObject(memoryStream);
            }
            catch
            {
            }
            // The as-cast gives null when parsing failed or produced nothing usable, and the check
            // below treats both cases the same way.
            ConfigLoader.AppConfig appConfig = obj as ConfigLoader.AppConfig;
            if (appConfig != null)
            {
                // Only a successful parse replaces Config. Members missing from the JSON arrive
                // with default values (null, false, 0), because the serializer does not run
                // constructors and sets only the keys it finds.
                this.Config = appConfig;
            }
        }
        finally
        {
            // Runs whether or not parsing threw, so the stream is released on every path out of
            // the try block.
            if (memoryStream != null)
            {
                memoryStream.Dispose();
            }
        }
        // The same instance is returned whether or not Config changed, so a chained call alone
        // does not show whether this load worked.
        return this;
    }

    /// <summary>
    /// Per-simulator install booleans plus per-aircraft bit masks, read from the InstallState
    /// object of the JSON. A missing key reads as false for a boolean and None for a mask, so
    /// absent and explicitly off cannot be told apart here.
    /// </summary>
    [DataContract]
    internal class InstallState
    {
        /// <summary>
        /// Simulator presence flags. Each maps to one JSON boolean key, named in its property's
        /// DataMember attribute.
        /// </summary>
        private bool fsxInstalled;
        private bool fsxSteamInstalled;
        private bool p3Dv1Installed;
        private bool p3Dv2Installed;
        private bool p3Dv3Installed;
        private bool p3Dv4Installed;
        private bool p3Dv5Installed;
        private bool xPlane11Installed;
        private bool xPlane12Installed;
        private bool msfs2020Installed;
        private bool msfs2024Installed;
        /// <summary>
        /// Aircraft masks. In JSON each is an unsigned integer whose bits are AircraftFlags values;
        /// for example, 6 reads as Flag2 | Flag4.
        /// </summary>
        private ConfigLoader.AircraftFlags pmdg737Ngx;
        private ConfigLoader.AircraftFlags pmdg737NgxU;
        private ConfigLoader.AircraftFlags pmdg747;
        private ConfigLoader.AircraftFlags pmdg777;
        private ConfigLoader.AircraftFlags iFly737Ng;
        private ConfigLoader.AircraftFlags iFly737Max;
        private ConfigLoader.AircraftFlags zibo737Ng;
        private ConfigLoader.AircraftFlags ixeg737Cl;
        private ConfigLoader.AircraftFlags levelUp737Ng;
        private ConfigLoader.AircraftFlags msfsPmdg737Ng;
        private ConfigLoader.AircraftFlags msfsPmdg777;
        private ConfigLoader.AircraftFlags fbwA32nx;
        private ConfigLoader.AircraftFlags hdwA339x;
        private ConfigLoader.AircraftFlags fenixA320;
        private ConfigLoader.AircraftFlags fenixA319A321;
        private ConfigLoader.AircraftFlags toLissA319;
        private ConfigLoader.AircraftFlags toLissA320;
        private ConfigLoader.AircraftFlags toLissA321;
        private ConfigLoader.AircraftFlags toLissA346;
        private ConfigLoader.AircraftFlags flightFactorA320U;
        private ConfigLoader.AircraftFlags aerosoftA318;
        private ConfigLoader.AircraftFlags aerosoftA319;
        private ConfigLoader.AircraftFlags aerosoftA320;
        private ConfigLoader.AircraftFlags aerosoftA321;
        private ConfigLoader.AircraftFlags aerosoftA330;

        /// <summary>
        /// The Name given here is the JSON key, not the property name. Renaming the property does
        /// no harm, but changing the Name stops existing files from filling this member. The same
        /// holds for every DataMember below.
        /// </summary>
        [DataMember(Name = "FSX")]
        internal bool FsxInstalled
        {
            get
            {
                return this.fsxInstalled;
            }
            set
            {
                this.fsxInstalled = value;
            }
        }

        [DataMember(Name = "FSX_Steam")]
        internal bool FsxSteamInstalled
        {
            get
            {
                return this.fsxSteamInstalled;
            }
            set
            {
                this.fsxSteamInstalled = value;
            }
        }

        [DataMember(Name = "P3Dv1")]
        internal bool P3Dv1Installed
        {
            get
            {
                return this.p3Dv1Installed;
            }
            set
            {
                this.p3Dv1Installed = value;
            }
        }

        [DataMember(Name = "P3Dv2")]
        internal bool P3Dv2Installed
        {
            get
            {
                return this.p3Dv2Installed;
            }
            set
            {
                this.p3Dv2Installed = value;
            }
        }

        [DataMember(Name = "P3Dv3")]
        internal bool P3Dv3Installed{
            get
            {
                return this.p3Dv3Installed;
            }
            set
            {
                this.p3Dv3Installed = value;
            }
        }

        [DataMember(Name = "P3Dv4")]
        internal bool P3Dv4Installed
        {
            get
            {
                return this.p3Dv4Installed;
            }
            set
            {
                this.p3Dv4Installed = value;
            }
        }

        [DataMember(Name = "P3Dv5")]
        internal bool P3Dv5Installed
        {
            get
            {
                return this.p3Dv5Installed;
            }
            set
            {
                this.p3Dv5Installed = value;
            }
        }

        [DataMember(Name = "XPlane11")]

        internal bool XPlane11Installed
        {
            get
            {
                return this.xPlane11Installed;
            }
            set
            {
                this.xPlane11Installed = value;
            }
        }

        [DataMember(Name = "XPlane12")]

        internal bool XPlane12Installed
        {
            get
            {
                return this.xPlane12Installed;
            }
            set
            {
                this.xPlane12Installed = value;
            }
        }

        [DataMember(Name = "MSFS2020")]
        internal bool Msfs2020Installed{
            get
            {
                return this.msfs2020Installed;
            }
            set
            {
                this.msfs2020Installed = value;
            }
        }

        [DataMember(Name = "MSFS2024")]
        internal bool Msfs2024Installed{
            get
            {
                return this.msfs2024Installed;
            }
            set
            {
                this.msfs2024Installed = value;
            }
        }

        /// <summary>
        /// First of the aircraft masks. A JSON value of 0 and a missing key both give
        /// AircraftFlags.None.
        /// </summary>
        [DataMember(Name = "PMDG_737_NGX")]
        internal ConfigLoader.AircraftFlags Pmdg737Ngx
        {
            get
            {
                return this.pmdg737Ngx;
            }
            set
            {
                this.pmdg737Ngx = value;
            }
        }

        [DataMember(Name = "PMDG_737_NGXu")]
        internal ConfigLoader.AircraftFlags Pmdg737NgxU
        {
            get
            {
                return this.pmdg737NgxU;
            }
            set
            {
                this.pmdg737NgxU = value;
            }
        }

        [DataMember(Name = "PMDG_747")]
        internal ConfigLoader.AircraftFlags Pmdg747
        {
            get
            {
                return this.pmdg747;
            }
            set
            {
                this.pmdg747 = value;
            }
        }

        [DataMember(Name = "PMDG_777")]
        internal ConfigLoader.AircraftFlags Pmdg777
        {
            get
            {
                return this.pmdg777;
            }
            set
            {
                this.pmdg777 = value;
            }
        }

        [DataMember(Name = "iFly_737_NG")]
        internal ConfigLoader.AircraftFlags IFly737Ng
        {
            get
            {
                return this.iFly737Ng;
            }
            set
            {
                this.iFly737Ng = value;
            }
        }

        [DataMember(Name = "iFly_737_MAX")]
        internal ConfigLoader.AircraftFlags IFly737Max
        {
            get
            {
                return this.iFly737Max;
            }
            set
            {
                this.iFly737Max = value;
            }
        }

        [DataMember(Name = "ZIBO_737_NG")]
        internal ConfigLoader.AircraftFlags Zibo737Ng
        {
            get
            {
                return this.zibo737Ng;
            }
            set
            {
                this.zibo737Ng = value;
            }
        }

        [DataMember(Name = "IXEG_737_CL")]
        internal ConfigLoader.AircraftFlags Ixeg737Cl
        {
            get
            {
                return this.ixeg737Cl;
            }
            set
            {
                this.ixeg737Cl = value;
            }
        }

        [DataMember(Name = "LEVELUP_737NG")]
        internal ConfigLoader.AircraftFlags LevelUp737Ng
        {
            get
            {
                return this.levelUp737Ng;
            }
            set
            {
                this.levelUp737Ng = value;
            }
        }

        [DataMember(Name = "MSFS_PMDG_737_NG")]
        internal ConfigLoader.AircraftFlags MsfsPmdg737Ng
        {
            get
            {
                return this.msfsPmdg737Ng;
            }
            set
            {
                this.msfsPmdg737Ng = value;
            }
        }

        [DataMember(Name = "MSFS_PMDG_777")]
        internal ConfigLoader.AircraftFlags MsfsPmdg777
        {
            get
            {
                return this.msfsPmdg777;
            }
            set
            {
                this.msfsPmdg777 = value;
            }
        }

        [DataMember(Name = "FBW_A32NX")]
        internal ConfigLoader.AircraftFlags FbwA32nx
        {
            get
            {
                return this.fbwA32nx;
            }
            set
            {
                this.fbwA32nx = value;
            }
        }

        [DataMember(Name = "HDW_A339X")]
        internal ConfigLoader.AircraftFlags HdwA339x
        {
            get
            {
                return this.hdwA339x;
            }
            set
            {
                this.hdwA339x = value;
            }
        }

        [DataMember(Name = "Fenix_A320")]
        internal ConfigLoader.AircraftFlags FenixA320
        {
            get
            {
                return this.fenixA320;
            }
            set
            {
                this.fenixA320 = value;
            }
        }

        [DataMember(Name = "Fenix_A319_A321")]
        internal ConfigLoader.AircraftFlags FenixA319A321
        {
            get
            {
                return this.fenixA319A321;
            }
            set
            {
                this.fenixA319A321 = value;
            }
        }

        [DataMember(Name = "ToLiSS_A319")]
        internal ConfigLoader.AircraftFlags ToLissA319
        {
            get
            {
                return this.toLissA319;
            }
            set
            {
                this.toLissA319 = value;
            }
        }

        [DataMember(Name = "ToLiSS_A320")]
        internal ConfigLoader.AircraftFlags ToLissA320
        {
            get
            {
                return this.toLissA320;
            }
            set
            {
                this.toLissA320 = value;
            }
        }

        [DataMember(Name = "ToLiSS_A321")]
        internal ConfigLoader.AircraftFlags ToLissA321
        {
            get
            {
                return this.toLissA321;
            }
            set
            {
                this.toLissA321 = value;
            }
        }

        [DataMember(Name = "ToLiSS_A346")]
        internal ConfigLoader.AircraftFlags ToLissA346
        {
            get
            {
                return this.toLissA346;
            }
            set
            {
                this.toLissA346 = value;
            }
        }

        [DataMember(Name = "FlightFactor_A320U")]
        internal ConfigLoader.AircraftFlags FlightFactorA320U
        {
            get
            {
                return this.flightFactorA320U;
            }
            set
            {
                this.flightFactorA320U = value;
            }
        }

        [DataMember(Name = "Aerosoft_A318")]
        internal ConfigLoader.AircraftFlags AerosoftA318
        {
            get
            {
                return this.aerosoftA318;
            }
            set
            {
                this.aerosoftA318 = value;
            }
        }

        [DataMember(Name = "Aerosoft_A319")]
        internal ConfigLoader.AircraftFlags AerosoftA319
        {
            get
            {
                return this.aerosoftA319;
            }
            set
            {
                this.aerosoftA319 = value;
            }
        }

        [DataMember(Name = "Aerosoft_A320")]
        internal ConfigLoader.AircraftFlags AerosoftA320
        {
            get
            {
                return this.aerosoftA320;
            }
            set
            {
                this.aerosoftA320 = value;
            }
        }

        [DataMember(Name = "Aerosoft_A321")]
        internal ConfigLoader.AircraftFlags AerosoftA321
        {
            get
            {
                return this.aerosoftA321;
            }
            set
            {
                this.aerosoftA321 = value;
            }
        }

        [DataMember(Name = "Aerosoft_A330")]
        internal ConfigLoader.AircraftFlags AerosoftA330
        {
            get
            {
                return this.aerosoftA330;
            }
            set
            {
                this.aerosoftA330 = value;
            }
        }
    }

    /// <summary>
    /// One plugin-type result made of a status, a path string and an integer code. AppConfig uses
    /// it both in lists and as a single object for each of the two P3D addon slots.
    /// </summary>
    [DataContract]
    internal class PluginEntry
    {
        /// <summary>
        /// Read from a JSON integer. A missing Result gives 0, which is OperationStatus.Unknown.
        /// </summary>
        private ConfigLoader.OperationStatus result;
        private string path;
        /// <summary>
        /// A missing Code reads as 0, the same as an explicit zero.
        /// </summary>
        private int code;

        [DataMember(Name = "Result")]
        internal ConfigLoader.OperationStatus Result
        {
            get
            {
                return this.result;
            }
            set
            {
                this.result = value;
            }
        }

        [DataMember(Name = "Path")]
        internal string Path
        {
            get
            {
                return this.path;
            }
            set
            {
                this.path = value;
            }
        }

        [DataMember(Name = "Code")]
        internal int Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }
    }

    /// <summary>
    /// Like PluginEntry but without a status, holding only a path and a code. Used by the two
    /// auto-start lists in AppConfig.
    /// </summary>
    [DataContract]
    internal class AutoStartEntry
    {
        private string path;
        private int code;

        [DataMember(Name = "Path")]
        internal string Path
        {
            get
            {
                return this.path;
            }
            set
            {
                this.path = value;
            }
        }

        [DataMember(Name = "Code")]
        internal int Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }
    }

    /// <summary>
    /// Uses the same three keys as PluginEntry but is a separate type, used for the PMDG and iFly
    /// option lists. Changing either type does not change the other.
    /// </summary>
    [DataContract]
    internal class OptionEntry
    {
        private string path;
        private ConfigLoader.OperationStatus result;
        private int code;

        [DataMember(Name = "Path")]
        internal string Path
        {
            get
            {
                return this.path;
            }
            set
            {
                this.path = value;
            }
        }

        [DataMember(Name = "Result")]
        internal ConfigLoader.OperationStatus Result
        {
            get
            {
                return this.result;
            }
            set
            {
                this.result = value;
            }
        }

        [DataMember(Name = "Code")]
        internal int Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }
    }

    /// <summary>
    /// Per-simulator directory lists, read from the Directories object. Each member is a JSON array
    /// of strings. A missing key leaves the list null rather than empty, so check for null before
    /// iterating one.
    /// </summary>
    [DataContract]
    internal class DirectoryPaths
    {
        private List<string> fsxInstallDirectories;
        private List<string> fsxSteamInstallDirectories;
        private List<string> p3Dv1InstallDirectories;
        private List<string> p3Dv2InstallDirectories;
        private List<string> p3Dv3InstallDirectories;
        /// <summary>
        /// Only P3Dv3, P3Dv4 and P3Dv5 have an addon list in addition to the install list.
        /// </summary>
        private List<string> p3Dv3AddonDirectories;
        private List<string> p3Dv4InstallDirectories;
        private List<string> p3Dv4AddonDirectories;
        private List<string> p3Dv5InstallDirectories;
        private List<string> p3Dv5AddonDirectories;
        private List<string> xPlane11InstallDirectories;
        private List<string> xPlane12InstallDirectories;
        /// <summary>
        /// The MSFS members hold community and local-state folders instead of install folders, with
        /// one pair for 2020 and one for 2024.
        /// </summary>
        private List<string> msfs2020CommunityDirectories;
        private List<string> msfs2020LocalStateDirectories;
        private List<string> msfs2024CommunityDirectories;
        private List<string> msfs2024LocalStateDirectories;

        /// <summary>
        /// Install lists use the InstallDirectory_ prefix. The other kinds of list below use
        /// AddonDirectory_, CommunityDirectory_ and LocalStateDirectory_.
        /// </summary>
        [DataMember(Name = "InstallDirectory_FSX")]
        internal List<string> FsxInstallDirectories {
            get
            {
                return this.fsxInstallDirectories;
            }
            set
            {
                this.fsxInstallDirectories = value;
            }
        }

        [DataMember(Name = "InstallDirectory_FSX_Steam")]
        internal List<string> FsxSteamInstallDirectories {
            get
            {
                return this.fsxSteamInstallDirectories;
            }
            set
            {
                this.fsxSteamInstallDirectories = value;
            }
        }

        [DataMember(Name = "InstallDirectory_P3Dv1")]
        internal List<string> P3Dv1InstallDirectories
        {
            get
            {
                return this.p3Dv1InstallDirectories;
            }
            set
            {
                this.p3Dv1InstallDirectories = value;
            }
        }

        [DataMember(Name = "InstallDirectory_P3Dv2")]
        internal List<string> P3Dv2InstallDirectories
        {
            get
            {
                return this.p3Dv2InstallDirectories;
            }
            set
            {
                this.p3Dv2InstallDirectories = value;
            }
        }

        [DataMember(Name = "InstallDirectory_P3Dv3")]
        internal List<string> P3Dv3InstallDirectories
        {
            get
            {
                return this.p3Dv3InstallDirectories;
            }
            set
            {
                this.p3Dv3InstallDirectories = value;
            }
        }

        [DataMember(Name = "AddonDirectory_P3Dv3")]
        internal List<string> P3Dv3AddonDirectories
        {
            get
            {
                return this.p3Dv3AddonDirectories;
            }
            set
            {
                this.p3Dv3AddonDirectories = value;
            }
        }

        [DataMember(Name = "InstallDirectory_P3Dv4")]
        internal List<string> P3Dv4InstallDirectories
        {
            get
            {
                return this.p3Dv4InstallDirectories;
            }
            set
            {
                this.p3Dv4InstallDirectories = value;
            }
        }

        [DataMember(Name = "AddonDirectory_P3Dv4")]
        internal List<string> P3Dv4AddonDirectories {
            get
            {
                return this.p3Dv4AddonDirectories;
            }
            set
            {
                this.p3Dv4AddonDirectories = value;
            }
        }

        [DataMember(Name = "InstallDirectory_P3Dv5")]
        internal List<string> P3Dv5InstallDirectories{
            get
            {
                return this.p3Dv5InstallDirectories;
            }
            set
            {
                this.p3Dv5InstallDirectories = value;
            }
        }

        [DataMember(Name = "AddonDirectory_P3Dv5")]
        internal List<string> P3Dv5AddonDirectories{
            get
            {
                return this.p3Dv5AddonDirectories;
            }
            set
            {
                this.p3Dv5AddonDirectories = value;
            }
        }

        [DataMember(Name = "InstallDirectory_XPlane11")]
        internal List<string> XPlane11InstallDirectories {
            get
            {
                return this.xPlane11InstallDirectories;
            }
            set
            {
                this.xPlane11InstallDirectories = value;
            }
        }

        [DataMember(Name = "InstallDirectory_XPlane12")]
        internal List<string> XPlane12InstallDirectories {
            get
            {
                return this.xPlane12InstallDirectories;
            }
            set
            {
                this.xPlane12InstallDirectories = value;
            }
        }

        [DataMember(Name = "CommunityDirectory_MSFS2020")]
        internal List<string> Msfs2020CommunityDirectories {
            get
            {
                return this.msfs2020CommunityDirectories;
            }
            set
            {
                this.msfs2020CommunityDirectories = value;
            }
        }

        [DataMember(Name = "LocalStateDirectory_MSFS2020")]
        internal List<string> Msfs2020LocalStateDirectories {
            get
            {
                return this.msfs2020LocalStateDirectories;
            }
            set
            {
                this.msfs2020LocalStateDirectories = value;
            }
        }

        [DataMember(Name = "CommunityDirectory_MSFS2024")]
        internal List<string> Msfs2024CommunityDirectories {
            get
            {
                return this.msfs2024CommunityDirectories;
            }
            set
            {
                this.msfs2024CommunityDirectories = value;
            }
        }

        [DataMember(Name = "LocalStateDirectory_MSFS2024")]
        internal List<string> Msfs2024LocalStateDirectories {
            get
            {
                return this.msfs2024LocalStateDirectories;
            }
            set
            {
                this.msfs2024LocalStateDirectories = value;
            }
        }
    }

    /// <summary>
    /// Root object of the JSON document and the type LoadFromBytes asks the serializer for. A
    /// missing key leaves its member null, and nothing here checks that the sections other code
    /// relies on are present.
    /// </summary>
    [DataContract]
    internal class AppConfig
    {
        /// <summary>
        /// Option results for two aircraft families, stored as OptionEntry lists under the keys
        /// PMDGOptions and iFlyOptions.
        /// </summary>
        private List<ConfigLoader.OptionEntry> pmdgOptionEntries;
        private List<ConfigLoader.OptionEntry> iFlyOptionEntries;
        /// <summary>
        /// X-Plane 11 and 12 plugin results, each stored as a list.
        /// </summary>
        private List<ConfigLoader.PluginEntry> xp11PluginEntries;
        private List<ConfigLoader.PluginEntry> xp12PluginEntries;
        /// <summary>
        /// Unlike the other plugin members, these two are single objects, so their JSON value must
        /// be an object, not an array. An array here makes the whole parse fail and leaves Config
        /// unchanged.
        /// </summary>
        private ConfigLoader.PluginEntry p3Dv4Addon;
        private ConfigLoader.PluginEntry p3Dv5Addon;
        /// <summary>
        /// MSFS module results for each simulator version, stored as PluginEntry lists.
        /// </summary>
        private List<ConfigLoader.PluginEntry> msfs2020Module;
        private List<ConfigLoader.PluginEntry> msfs2024Module;
        /// <summary>
        /// Auto-start records carry no status, so they use AutoStartEntry instead of PluginEntry.
        /// </summary>
        private List<ConfigLoader.AutoStartEntry> msfs2020AutoStart;
        private List<ConfigLoader.AutoStartEntry> msfs2024AutoStart;
        /// <summary>
        /// Both sections are JSON objects. If a key is absent the section is null, so a read such
        /// as Directories.FsxInstallDirectories needs a null check on the section first.
        /// </summary>
        private ConfigLoader.InstallState installState;
        private ConfigLoader.DirectoryPaths directories;

        [DataMember(Name = "PMDGOptions")]
        internal List<ConfigLoader.OptionEntry> PmdgOptionEntries
        {
            get
            {
                return this.pmdgOptionEntries;
            }
            set
            {
                this.pmdgOptionEntries = value;
            }
        }

        [DataMember(Name = "iFlyOptions")]
        internal List<ConfigLoader.OptionEntry> IFlyOptionEntries {
            get
            {
                return this.iFlyOptionEntries;
            }
            set
            {
                this.iFlyOptionEntries = value;
            }
        }

        [DataMember(Name = "XP11Plugin")]
        internal List<ConfigLoader.PluginEntry> XP11PluginEntries {
            get
            {
                return this.xp11PluginEntries;
            }
            set
            {
                this.xp11PluginEntries = value;
            }
        }

        [DataMember(Name = "XP12Plugin")]
        internal List<ConfigLoader.PluginEntry> XP12PluginEntries {
            get
            {
                return this.xp12PluginEntries;
            }
            set
            {
                this.xp12PluginEntries = value;
            }
        }

        [DataMember(Name = "P3Dv4Addon")]
        internal ConfigLoader.PluginEntry P3Dv4Addon {
            get
            {
                return this.p3Dv4Addon;
            }
            set
            {
                this.p3Dv4Addon = value;
            }
        }

        [DataMember(Name = "P3Dv5Addon")]
        internal ConfigLoader.PluginEntry P3Dv5Addon {
            get
            {
                return this.p3Dv5Addon;
            }
            set
            {
                this.p3Dv5Addon = value;
            }
        }

        [DataMember(Name = "MSFS2020Module")]
        internal List<ConfigLoader.PluginEntry> MSFS2020Module {
            get
            {
                return this.msfs2020Module;
            }
            set
            {
                this.msfs2020Module = value;
            }
        }

        [DataMember(Name = "MSFS2024Module")]
        internal List<ConfigLoader.PluginEntry> MSFS2024Module {
            get
            {
                return this.msfs2024Module;
            }
            set
            {
                this.msfs2024Module = value;
            }
        }

        [DataMember(Name = "MSFS2020AutoStart")]
        internal List<ConfigLoader.AutoStartEntry> MSFS2020AutoStart {
            get
            {
                return this.msfs2020AutoStart;
            }
            set
            {
                this.msfs2020AutoStart = value;
            }
        }

        [DataMember(Name = "MSFS2024AutoStart")]
        internal List<ConfigLoader.AutoStartEntry> MSFS2024AutoStart {
            get
            {
                return this.msfs2024AutoStart;
            }
            set
            {
                this.msfs2024AutoStart = value;
            }
        }

        [DataMember(Name = "InstallState")]
        internal ConfigLoader.InstallState InstallState {
            get
            {
                return this.installState;
            }
            set
            {
                this.installState = value;
            }
        }

        [DataMember(Name = "Directories")]
        internal ConfigLoader.DirectoryPaths Directories {
            get
            {
                return this.directories;
            }
            set
            {
                this.directories = value;
            }
        }
    }

    /// <summary>
    /// Bit mask read from JSON as a plain unsigned number. [Flags] lets values combine with | and
    /// makes ToString list the set names; for example, 1025 prints as "Flag1, Flag1024".
    /// </summary>
    [System.Flags]
    internal enum AircraftFlags : uint
    {
        /// <summary>
        /// The value for a zero or missing mask. HasFlag(None) returns true for any value, so test
        /// bits with &amp; instead.
        /// </summary>
        None = 0u,
        Flag1 = 1u,
        Flag2 = 2u,
        Flag4 = 4u,
        Flag8 = 8u,
        Flag16 = 16u,
        Flag32 = 32u,
        Flag64 = 64u,
        Flag128 = 128u,
        Flag256 = 256u,
        Flag512 = 512u,
        /// <summary>
        /// Highest named bit. Eleven single bits are named in all, so a mask with every one of them
        /// set is 2047.
        /// </summary>
        Flag1024 = 1024u
    }

    /// <summary>
    /// The JSON serializer reads this as its integer value, so the implicit numbering below is part
    /// of the file format.
    /// </summary>
    internal enum OperationStatus
    {
        /// <summary>
        /// Value 0, which is what a missing Result deserializes to, so it also covers entries whose
        /// JSON gave no status.
        /// </summary>
        Unknown,
        Found,
        Missing,
        Invalid,
        /// <summary>
        /// Value 4. Inserting or reordering members would shift these numbers and change how
        /// existing files read; for example, a stored 2 would no longer mean Missing.
        /// </summary>
        Error
    }
}
