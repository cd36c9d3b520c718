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
	}
}
