/*
 * Placeholder display strings for a value that is undetected or unavailable.
 */
namespace WelraNia.Common
{
    internal class Constants
    {
        internal const string NOT_RUNNING = "Not Detected";
        internal const string NOT_AVAILABLE = "N/A";
    }
}
