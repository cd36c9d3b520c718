/*
 * Turns a JSON byte buffer into a tree of data-contract objects and keeps the result in Settings.
 * Deserialize is the only entry point: it reads the bytes with DataContractJsonSerializer into
 * SettingsData, which holds lists of option and result records, one install-state record and one
 * directory record. Parse failures are swallowed, so callers cannot tell a bad buffer from a
 * missing one except by checking Settings. The nested types only describe the JSON shape; the
 * DataMember names, not the property names, must match the keys in the input.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

/// <summary>
/// Holds the last successfully parsed settings. Nothing here writes JSON back out.
/// </summary>
internal class SettingsSerializer
{
	/// <summary>
	/// Null until a Deserialize call parses a buffer. A failed later call leaves the earlier value
	/// in place rather than clearing it.
	/// </summary>
	internal SettingsSerializer.SettingsData Settings
	{
		get;
		private set;
	}

	/// <summary>
	/// Returns this, so a caller can write new SettingsSerializer().Deserialize(bytes).Settings.
	/// The buffer must be non-null, because the MemoryStream constructor runs outside the try
	/// block.
	/// </summary>
	internal SettingsSerializer Deserialize(byte[] b)
	{
		using (MemoryStream memoryStream = new MemoryStream(b))
		{
			// The serializer reads non-public properties here because each one carries DataMember.
			// Keys missing from the JSON leave C# defaults: false for bools, zero for enums and
			// ints, and null for strings, lists and nested objects.
			DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(SettingsSerializer.SettingsData));
			object obj = null;
			// Every exception from ReadObject is discarded, including malformed or truncated JSON.
			// In that case obj stays null and the method falls through to return this with
			// Settings untouched.
			try
			{
				obj = dataContractJsonSerializer.ReadObject(memoryStream);
			}
			catch
			{
			}
			// The as cast plus null check is the single gate on assignment. A JSON null at the
			// root also ends up here as null and is ignored.
			SettingsSerializer.SettingsData settings = obj as SettingsSerializer.SettingsData;
			if (settings != null)
			{
				this.Settings = settings;
			}
		}
		return this;
	}

	/// <summary>
	/// A flat record of install flags. The bool members mark whether a target was found. The
	/// AircraftFlags members carry a bit set each, read from a JSON number.
	/// </summary>
	[DataContract]
	internal class InstallState
	{
		[DataMember(Name = "FSX")]
		internal bool Fsx
		{
			get;
			set;
		}

		[DataMember(Name = "FSX_Steam")]
		internal bool FsxSteam
		{
			get;
			set;
		}

		[DataMember(Name = "P3Dv1")]
		internal bool P3dv1
		{
			get;
			set;
		}

		[DataMember(Name = "P3Dv2")]
		internal bool P3dv2
		{
			get;
			set;
		}

		[DataMember(Name = "P3Dv3")]
		internal bool P3dv3
		{
			get;
			set;
		}

		[DataMember(Name = "P3Dv4")]
		internal bool P3dv4
		{
			get;
			set;
		}

		[DataMember(Name = "P3Dv5")]
		internal bool P3dv5
		{
			get;
			set;
		}

		[DataMember(Name = "XPlane11")]
		internal bool XPlane11
		{
			get;
			set;
		}

		[DataMember(Name = "XPlane12")]
		internal bool XPlane12
		{
			get;
			set;
		}

		[DataMember(Name = "MSFS2020")]
		internal bool Msfs2020
		{
			get;
			set;
		}

		[DataMember(Name = "MSFS2024")]
		internal bool Msfs2024
		{
			get;
			set;
		}

		/// <summary>
		/// A JSON value of 5 reads as Flag1 | Flag4, and 0 or a missing key reads as None. Callers
		/// should test bits with HasFlag or a mask, not compare for equality with one flag.
		/// </summary>
		[DataMember(Name = "PMDG_737_NGX")]
		internal SettingsSerializer.AircraftFlags Pmdg737Ngx
		{
			get;
			set;
		}

		[DataMember(Name = "PMDG_737_NGXu")]
		internal SettingsSerializer.AircraftFlags Pmdg737NgxU
		{
			get;
			set;
		}

		[DataMember(Name = "PMDG_747")]
		internal SettingsSerializer.AircraftFlags Pmdg747
		{
			get;
			set;
		}

		[DataMember(Name = "PMDG_777")]
		internal SettingsSerializer.AircraftFlags Pmdg777
		{
			get;
			set;
		}

		[DataMember(Name = "iFly_737_NG")]
		internal SettingsSerializer.AircraftFlags IFly737Ng
		{
			get;
			set;
		}

		[DataMember(Name = "ZIBO_737_NG")]
		internal SettingsSerializer.AircraftFlags Zibo737Ng
		{
			get;
			set;
		}

		[DataMember(Name = "IXEG_737_CL")]
		internal SettingsSerializer.AircraftFlags Ixeg737Cl
		{
			get;
			set;
		}

		[DataMember(Name = "LEVELUP_737NG")]
		internal SettingsSerializer.AircraftFlags LevelUp737Ng
		{
			get;
			set;
		}

		[DataMember(Name = "MSFS_PMDG_737_NG")]
		internal SettingsSerializer.AircraftFlags MsfsPmdg737Ng
		{
			get;
			set;
		}

		[DataMember(Name = "MSFS_PMDG_777")]
		internal SettingsSerializer.AircraftFlags MsfsPmdg777
		{
			get;
			set;
		}

		[DataMember(Name = "FBW_A32NX")]
		internal SettingsSerializer.AircraftFlags FbwA32nx
		{
			get;
			set;
		}

		[DataMember(Name = "HDW_A339X")]
		internal SettingsSerializer.AircraftFlags HdwA339x
		{
			get;
			set;
		}

		[DataMember(Name = "Fenix_A320")]
		internal SettingsSerializer.AircraftFlags FenixA320
		{
			get;
			set;
		}

		[DataMember(Name = "Fenix_A319_A321")]
		internal SettingsSerializer.AircraftFlags FenixA319A321
		{
			get;
			set;
		}

		[DataMember(Name = "ToLiSS_A319")]
		internal SettingsSerializer.AircraftFlags ToLissA319
		{
			get;
			set;
		}

		[DataMember(Name = "ToLiSS_A320")]
		internal SettingsSerializer.AircraftFlags ToLissA320
		{
			get;
			set;
		}

		[DataMember(Name = "ToLiSS_A321")]
		internal SettingsSerializer.AircraftFlags ToLissA321
		{
			get;
			set;
		}

		[DataMember(Name = "ToLiSS_A346")]
		internal SettingsSerializer.AircraftFlags ToLissA346
		{
			get;
			set;
		}

		[DataMember(Name = "FlightFactor_A320U")]
		internal SettingsSerializer.AircraftFlags FlightFactorA320u
		{
			get;
			set;
		}

		[DataMember(Name = "Aerosoft_A318")]
		internal SettingsSerializer.AircraftFlags AerosoftA318
		{
			get;
			set;
		}

		[DataMember(Name = "Aerosoft_A319")]
		internal SettingsSerializer.AircraftFlags AerosoftA319
		{
			get;
			set;
		}

		[DataMember(Name = "Aerosoft_A320")]
		internal SettingsSerializer.AircraftFlags AerosoftA320
		{
			get;
			set;
		}

		[DataMember(Name = "Aerosoft_A321")]
		internal SettingsSerializer.AircraftFlags AerosoftA321
		{
			get;
			set;
		}

		[DataMember(Name = "Aerosoft_A330")]
		internal SettingsSerializer.AircraftFlags AerosoftA330
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Has the same three members as ProductOption. The two types stay separate so that
	/// SettingsData can type its lists differently.
	/// </summary>
	[DataContract]
	internal class AddonResult
	{
		[DataMember(Name = "Result")]
		internal SettingsSerializer.OperationResult Result
		{
			get;
			set;
		}

		[DataMember(Name = "Path")]
		internal string Path
		{
			get;
			set;
		}

		/// <summary>
		/// Code is a plain integer carried next to Result; nothing in this class interprets it.
		/// </summary>
		[DataMember(Name = "Code")]
		internal int Code
		{
			get;
			set;
		}
	}

	/// <summary>
	/// The same layout as AddonResult: a status, a path and a numeric code per entry.
	/// </summary>
	[DataContract]
	internal class ProductOption
	{
		[DataMember(Name = "Result")]
		internal SettingsSerializer.OperationResult Result
		{
			get;
			set;
		}

		[DataMember(Name = "Path")]
		internal string Path
		{
			get;
			set;
		}

		[DataMember(Name = "Code")]
		internal int Code
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Each key maps to a list of strings, so one target can report several directories. A key
	/// absent from the JSON gives a null list, not an empty one, so callers must null-check before
	/// iterating.
	/// </summary>
	[DataContract]
	internal class DirectoryPaths
	{
		[DataMember(Name = "InstallDirectory_FSX")]
		internal List<string> FsxInstallDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "InstallDirectory_FSX_Steam")]
		internal List<string> FsxSteamInstallDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "InstallDirectory_P3Dv1")]
		internal List<string> P3dv1InstallDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "InstallDirectory_P3Dv2")]
		internal List<string> P3dv2InstallDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "InstallDirectory_P3Dv3")]
		internal List<string> P3dv3InstallDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "AddonDirectory_P3Dv3")]
		internal List<string> P3dv3AddonDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "InstallDirectory_P3Dv4")]
		internal List<string> P3dv4InstallDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "AddonDirectory_P3Dv4")]
		internal List<string> P3dv4AddonDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "InstallDirectory_P3Dv5")]
		internal List<string> P3dv5InstallDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "AddonDirectory_P3Dv5")]
		internal List<string> P3dv5AddonDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "InstallDirectory_XPlane11")]
		internal List<string> XPlane11InstallDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "InstallDirectory_XPlane12")]
		internal List<string> XPlane12InstallDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "CommunityDirectory_MSFS2020")]
		internal List<string> Msfs2020CommunityDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "LocalStateDirectory_MSFS2020")]
		internal List<string> Msfs2020LocalStateDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "CommunityDirectory_MSFS2024")]
		internal List<string> Msfs2024CommunityDirectories
		{
			get;
			set;
		}

		[DataMember(Name = "LocalStateDirectory_MSFS2024")]
		internal List<string> Msfs2024LocalStateDirectories
		{
			get;
			set;
		}
	}

	/// <summary>
	/// The root object of the JSON document. Any of its members may be null if its key is missing,
	/// including InstallStatus and Directories.
	/// </summary>
	[DataContract]
	internal class SettingsData
	{
		[DataMember(Name = "PMDGOptions")]
		internal List<SettingsSerializer.ProductOption> PmdgOptions
		{
			get;
			set;
		}

		[DataMember(Name = "iFlyOptions")]
		internal List<SettingsSerializer.ProductOption> IFlyOptions
		{
			get;
			set;
		}

		[DataMember(Name = "XP11Plugin")]
		internal List<SettingsSerializer.AddonResult> Xp11Plugins
		{
			get;
			set;
		}

		[DataMember(Name = "XP12Plugin")]
		internal List<SettingsSerializer.AddonResult> Xp12Plugins
		{
			get;
			set;
		}

		/// <summary>
		/// Unlike the plugin and module members, these two are single objects, not lists. The JSON
		/// for them must be an object, not an array, or ReadObject fails and the whole parse is
		/// dropped.
		/// </summary>
		[DataMember(Name = "P3Dv4Addon")]
		internal SettingsSerializer.AddonResult P3dv4Addon
		{
			get;
			set;
		}

		[DataMember(Name = "P3Dv5Addon")]
		internal SettingsSerializer.AddonResult P3dv5Addon
		{
			get;
			set;
		}

		[DataMember(Name = "MSFS2020Module")]
		internal List<SettingsSerializer.AddonResult> Msfs2020Modules
		{
			get;
			set;
		}

		[DataMember(Name = "MSFS2024Module")]
		internal List<SettingsSerializer.AddonResult> Msfs2024Modules
		{
			get;
			set;
		}

		[DataMember(Name = "InstallState")]
		internal SettingsSerializer.InstallState InstallStatus
		{
			get;
			set;
		}

		[DataMember(Name = "Directories")]
		internal SettingsSerializer.DirectoryPaths Directories
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Values are implicit, so Unknown = 0, Ok = 1, Missing = 2, Invalid = 3 and Error = 4. The
	/// JSON carries these numbers, so a "Result": 2 reads as Missing. Reordering the members would
	/// change what existing data means.
	/// </summary>
	internal enum OperationResult
	{
		Unknown,
		Ok,
		Missing,
		Invalid,
		Error
	}

	/// <summary>
	/// Backed by uint, with each named member a single bit from 1 to 1024, so up to eleven
	/// independent flags combine in one value. For example, 1026 is Flag2 | Flag1024.
	/// </summary>
	[Flags]
	internal enum AircraftFlags : uint
	{
		None = 0U,
		Flag1 = 1U,
		Flag2 = 2U,
		Flag4 = 4U,
		Flag8 = 8U,
		Flag16 = 16U,
		Flag32 = 32U,
		Flag64 = 64U,
		Flag128 = 128U,
		Flag256 = 256U,
		Flag512 = 512U,
		Flag1024 = 1024U
	}
}
