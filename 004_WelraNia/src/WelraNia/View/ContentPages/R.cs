using WelraNia.Common;

namespace WelraNia.View.ContentPages
{
	/// <summary>
	/// Texts of the Status page.
	/// </summary>
	internal static class R
	{
		internal const string Status_AircraftMatching_Message = "";
		internal const string Status_SimulationPlatform_LookingForSimulator = "Looking for simulator...";
		internal const string Status_SimulationPlatform_LookingForAircraft = "Looking for aircraft...";

		/// <summary>
		/// The platform text the bridge's status gives when no simulator runs.
		/// </summary>
		internal const string Status_SimulationPlatform_None = Constants.NOT_RUNNING;

		internal const string Status_MissingAircraftPack_Message = "<text>This aircraft needs its aircraft pack.</text>";
		internal const string Status_MissingAircraftPack_MessageBox = "Missing aircraft pack";

		/// <summary>
		/// Add-on section: the version text for the oldest supported version (major, minor, build)
		/// and the suffix shown after it.
		/// </summary>
		internal const string Status_CSAddonVersion_Unsupported = "{0}.{1}.{2}";
		internal const string Status_CSAddonVersion_Outdated = " (outdated)";

		/// <summary>
		/// Section titles (upper-cased) and names in the not-found message, one per simulator
		/// interface of the bridge's status.
		/// </summary>
		internal const string Status_CSAddon_Msfs2020 = "MSFS";
		internal const string Status_CSAddon_Msfs2024 = "MSFS 2024";
		internal const string Status_CSAddon_Prepar3D = "Prepar3D / FSX";
		internal const string Status_CSAddon_XPlane = "X-Plane";
		internal const string Status_CSAddonNotFound_Msfs2020 = Status_CSAddon_Msfs2020;
		internal const string Status_CSAddonNotFound_Msfs2024 = Status_CSAddon_Msfs2024;
		internal const string Status_CSAddonNotFound_Prepar3D = Status_CSAddon_Prepar3D;
		internal const string Status_CSAddonNotFound_XPlane = Status_CSAddon_XPlane;
		internal const string Status_CSAddonNotFound_Title = "Add-on not found";
		internal const string Status_CSAddonNotFound_MessageStart = "No add-on was found for ";
		internal const string Status_CSAddonNotFound_MessageEnd = ".";
	}
}
