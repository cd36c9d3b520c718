/*
 * Fetches a comma-split program list over the network, validates its start and end markers and
 * field count, and pulls out a name, version, download link and joined release notes. It then
 * compares that version with the running assembly's version. Only when the remote one is newer
 * does it hand the four strings to the Downloader callback. Any download, parse or format failure
 * ends the check silently with no result.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Common;

internal class FirmwareListLoader
{
    private const string ProgramListUrl = "https://updates.example/firmwares/program.txt";

    private static Func<string, string, string, string, Task> flashStart;
    /// <summary>
    /// Callback invoked with name, version, link and notes when a newer version is found; if it is
    /// null, the check runs but does nothing.
    /// </summary>
    internal static Func<string, string, string, string, Task> Downloader
    {
        get { return flashStart; } set { flashStart = value; }
    }

    internal static async Task LoadListAsync()
    {
        string[] programs;
        using (FileDownloader fileDownloader = new FileDownloader(ProgramListUrl, string.Empty, TimeSpan.FromSeconds(30)))
        {
            try
            {
                string textDownload = await fileDownloader.DownloadStringAsync();
                // Empty entries are dropped, so repeated separators don't shift the field
                // positions used below.
                programs = textDownload.Split(new char[] { Strings.Comma[0] },
                    StringSplitOptions.RemoveEmptyEntries);
            }
            catch { return; }
        }

        if (programs.Length == 0) { return; }
        // The first and last entries must be the exact start and end markers; anything else is
        // treated as a bad list.
        if (!string.Equals(programs.First(), Strings.ProgramListStart)
            || !string.Equals(programs.Last(), Strings.ProgramListEnd))
        {
            return;
        }
        // Six is the minimum: start marker, name, version, link, one note and end marker.
        if (programs.Length < 6) { return; }

        string programName = string.Empty, programVersion = string.Empty;
        string downloadLink = string.Empty, releaseNotes = string.Empty;
        // The markers at both ends are skipped. For example, with 7 entries, items 1 to 3 fill the
        // fields and items 4 and 5 become two wrapped notes.
        for (int item = 1; item < programs.Length - 1; item++)
        {
            string section = programs[item].Trim();
            switch (item)
            {
                case 1: programName = section;    break;
                case 2: programVersion = section; break;
                case 3: downloadLink = section;   break;
                // Every entry after the link is a note, appended in order with its own prefix and
                // suffix.
                default:
                    releaseNotes = string.Concat(releaseNotes, Strings.NotePrefix, section, Strings.NoteSuffix);
                    break;
            }
        }

        if (string.IsNullOrEmpty(programName) || string.IsNullOrEmpty(programVersion)
            || string.IsNullOrEmpty(downloadLink) || string.IsNullOrEmpty(releaseNotes))
        {
            return;
        }

        FirmwareVersionInfo remoteVersion;
        FirmwareVersionInfo currentVersion = null;
        try
        {
            remoteVersion = FirmwareVersionInfo.Parse(programVersion);
            // If either version string fails to parse, no update is offered.
            currentVersion = FirmwareVersionInfo.Parse(Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }
        catch { return; }

        if (currentVersion < remoteVersion && Downloader != null)
        {
            await Downloader(programName, programVersion, downloadLink, releaseNotes);
        }
    }
}
