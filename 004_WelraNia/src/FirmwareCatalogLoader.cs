/*
 * Downloads a text release catalog and checks that it starts with "[BEGIN]", ends with "[END]" and
 * has at least six non-empty lines. It reads a file name, version, label and notes from fixed line
 * positions. FetchHandler is awaited only when the catalog version is newer than the running
 * assembly's version and a handler is set. A failed download, a malformed catalog or an unparsable
 * version ends the check without notice.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using WelraNia.Bridge;

/// <summary>
/// Checks the online catalog for a newer release
/// </summary>
internal class FirmwareCatalogLoader
{
    private const string CatalogUrl = "https://downloads.example/firmwares/program.txt";

    /// <summary>
    /// Called with the catalog details when a newer release is available
    /// </summary>
    internal static Func<string, string, string, string, Task> FetchHandler { get; set; }

    /// <summary>
    /// Downloads and validates the catalog
    /// </summary>
    /// <returns></returns>
    internal static async Task LoadCatalogAsync()
    {
        string[] lines;

        using (FileDownloader downloader = new FileDownloader(CatalogUrl, string.Empty, TimeSpan.FromSeconds(30)))
        {
            try
            {
                lines = (await downloader.DownloadStringAsync()).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                return;
            }
        }

        // Six lines are the two markers, the three fixed fields and at least one note.
        if (lines.Length < 6)
        {
            return;
        }

        if (lines.First() != "[BEGIN]" || lines.Last() != "[END]")
        {
            return;
        }

        string fileName = string.Empty;
        string version = string.Empty;
        string label = string.Empty;
        string notes = string.Empty;

        // Indices 1 to 3 are fixed fields, and every later line before "[END]" becomes a note;
        // with seven lines, indices 4 and 5 give "- a\n- b\n".
        for (int i = 1; i < lines.Length - 1; i++)
        {
            string line = lines[i].Trim();

            switch (i)
            {
                case 1:
                    fileName = line;
                    break;
                case 2:
                    version = line;
                    break;
                case 3:
                    label = line;
                    break;
                default:
                    notes = notes + "- " + line + "\n";
                    break;
            }
        }

        if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(version) || string.IsNullOrEmpty(label) || string.IsNullOrEmpty(notes))
        {
            return;
        }

        FirmwareVersionInfo latestVersion;
        FirmwareVersionInfo currentVersion;

        try
        {
            latestVersion = (FirmwareVersionInfo)Version.Parse(version);
            // The assembly version is parsed from its text so that both sides are compared as
            // FirmwareVersionInfo.
            currentVersion = (FirmwareVersionInfo)Version.Parse(Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }
        catch
        {
            return;
        }

        if (currentVersion < latestVersion && FetchHandler != null)
        {
            await FetchHandler(fileName, version, label, notes);
        }
    }
}
