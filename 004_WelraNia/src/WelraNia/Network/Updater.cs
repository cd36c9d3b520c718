using System;
using System.Diagnostics;
using System.Threading.Tasks;
using WelraNia.Network;

namespace WelraNia
{
    /// <summary>
    /// The main window's program-update step. A run with no newer version known checks the
    /// served update text (ProgramUpdate.Check) and, when it names a newer version, keeps it and
    /// raises OnUpdateAvailable (the window's prompt). A run after that, when the prompt was
    /// accepted, opens the version's download page.
    /// </summary>
    internal static class Updater
    {
        /// <summary>
        /// Raised when the served text names a newer version than the running one.
        /// </summary>
        internal static Func<Task> OnUpdateAvailable { get; set; }

        /// <summary>
        /// The newer version found by the last check, or empty.
        /// </summary>
        internal static string LatestVersion { get; private set; } = string.Empty;

        internal static string NotesUrl { get; private set; } = string.Empty;

        internal static string DownloadUrl { get; private set; } = string.Empty;

        /// <summary>
        /// The version's notes, each line wrapped in a text element.
        /// </summary>
        internal static string Notes { get; private set; } = string.Empty;

        /// <param name="checkOnly">True checks again even when a newer version is already known.</param>
        internal static async Task RunAsync(bool checkOnly)
        {
            if (checkOnly || string.IsNullOrEmpty(Updater.DownloadUrl))
            {
                ProgramUpdate.OnProgramUpdateAvaliable = Updater.Found;
                await ProgramUpdate.Check();
                return;
            }
            Process.Start(new ProcessStartInfo(Updater.DownloadUrl) { UseShellExecute = true });
        }

        private static async Task Found(string version, string notesUrl, string downloadUrl, string notes)
        {
            Updater.LatestVersion = version;
            Updater.NotesUrl = notesUrl;
            Updater.DownloadUrl = downloadUrl;
            Updater.Notes = notes;
            if (Updater.OnUpdateAvailable != null)
                await Updater.OnUpdateAvailable();
        }
    }
}
