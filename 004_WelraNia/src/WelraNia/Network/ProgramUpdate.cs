/*
 * Checks for a newer program release by downloading a short text description and comparing its
 * version with the running assembly's version. Any download, format or version-parse problem ends
 * the check without notice. OnProgramUpdateAvaliable is called only when IsNewVersion reports the
 * listed version as newer.
 */
using System;
using System.Linq;
using System.Reflection;
using static System.StringSplitOptions;
using System.Threading.Tasks;
using WelraNia.Bridge;
namespace WelraNia.Network
{
    // The global proxy holder Assembly would hide System.Reflection.Assembly here.
    using Assembly = System.Reflection.Assembly;

    internal class ProgramUpdate
    {
        private const string PROGRAM_UPDATE_URL = "https://www.firmware-updates.example/firmwares/program.txt";
        /// <summary>
        /// The update text's address: the environment variable WELRANIA_PROGRAM_UPDATE_URL when
        /// set, else the program's own address.
        /// </summary>
        internal static string ProgramUpdateUrl => Environment.GetEnvironmentVariable("WELRANIA_PROGRAM_UPDATE_URL") ?? ProgramUpdate.PROGRAM_UPDATE_URL;
        /// <summary>
        /// Receives, in order, the version, the notes URL, the manual download URL and the notes
        /// wrapped in text elements.
        /// </summary>
        internal static Func<string, string, string, string, Task>? OnProgramUpdateAvaliable { get; set; }
        internal static async Task Check()
        {
            string[] lines;
            using (FileDownloader downloader = new FileDownloader(ProgramUpdate.ProgramUpdateUrl, string.Empty, TimeSpan.FromSeconds(20)))
            {
                try
                {
                    string content = await downloader.StartGet();
                    // Empty entries are removed, so blank lines and CRLF pairs leave no gaps; the
                    // indexes below count only non-empty lines.
                    lines = content.Split(new char[] { '\r', '\n' }, RemoveEmptyEntries);
                }
                catch
                {
                    return;
                }
            }
            // Six lines is the minimum: BEGIN, version, notes URL, manual download URL, at least
            // one note, and END.
            if (lines.Length == 0 || lines.Length < 6)
                return;
            // The markers are compared untrimmed, so surrounding spaces fail this check.
            if (lines.First() != "FIRMWARE_UPDATE_INFORMATION_BEGIN" || lines.Last() != "FIRMWARE_UPDATE_INFORMATION_END")
                return;
            string version = string.Empty, notesURL = string.Empty, manualDownloadURL = string.Empty, notes = string.Empty;

            for (int i = 1; i < lines.Length - 1; i++)
            {
                string line = lines[i].Trim();
                switch (i)
                {
                    case 1:
                        version = line;
                        break;
                    case 2:
                        notesURL = line;
                        break;
                    case 3:
                        manualDownloadURL = line;
                        break;
                    default:
                        // Each note line, from index 4 up to the line before END, is wrapped as
                        // <text>…</text> and appended.
                        notes += $"<text>{line}</text>";
                        break;
                }
            }
            if (string.IsNullOrEmpty(version) || string.IsNullOrEmpty(notesURL) || string.IsNullOrEmpty(manualDownloadURL) || string.IsNullOrEmpty(notes))
                return;
            FirmwareVersionInfo? latestVersion = null;
            FirmwareVersionInfo? currentVersion = null;
            try
            {
                latestVersion = new FirmwareVersionInfo(version);
                // If either constructor fails, or the assembly has no version, the check ends
                // without notice.
                currentVersion = new FirmwareVersionInfo(Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }
            catch
            {
                return;
            }
            if (currentVersion.IsNewVersion(latestVersion) == true && ProgramUpdate.OnProgramUpdateAvaliable != null)
                await ProgramUpdate.OnProgramUpdateAvaliable(version, notesURL, manualDownloadURL, notes);
        }
    }
}
