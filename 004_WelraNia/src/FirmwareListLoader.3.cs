using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using WelraNia.Bridge;

internal class FirmwareListLoader
{
    private const string ProgramTxtUrl = "https://downloads.example/firmwares/program.txt";

    internal static Func<string, string, string, string, Task> FetchCallback { get; set; }

    /// <summary>
    /// Any download, format or version-parse failure ends silently without calling FetchCallback.
    /// The callback runs only when the listed version is newer than the running assembly.
    /// </summary>
    internal static async Task LoadProgramListAsync()
    {
        string[] lines;

        using (FileDownloader downloader = new FileDownloader(ProgramTxtUrl, string.Empty, TimeSpan.FromSeconds(30)))
        {
            try
            {
                string content = await downloader.DownloadStringAsync();
                // Blank lines are dropped, so they don't shift the fixed positions read below.
                lines = content.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                return;
            }
        }

        if (lines.Length == 0)
        {
            return;
        }

        // Six lines is the minimum: header, product name, version, download URL, one release-note
        // line and footer.
        if (lines.Length < 6)
        {
            return;
        }

        if (!string.Equals(lines.First(), "PROGRAM_LIST_HEADER"))
        {
            return;
        }

        if (!string.Equals(lines.Last(), "PROGRAM_LIST_FOOTER"))
        {
            return;
        }

        string productName = string.Empty;
        string latestVersionText = string.Empty;
        string downloadUrl = string.Empty;
        string releaseNotes = string.Empty;

        // Header and footer are excluded. Positions 1 to 3 are fixed fields, and every line after
        // them up to the footer is a release note.
        for (int index = 1; index < lines.Length - 1; index++)
        {
            string line = lines[index].Trim();

            switch (index)
            {
                case 1:
                    productName = line;
                    break;

                case 2:
                    latestVersionText = line;
                    break;

                case 3:
                    downloadUrl = line;
                    break;

                default:
                    releaseNotes = string.Concat(releaseNotes, "NOTE_PREFIX", line, "NOTE_SUFFIX");
                    break;
            }
        }

        if (string.IsNullOrEmpty(productName))
        {
            return;
        }

        if (string.IsNullOrEmpty(latestVersionText))
        {
            return;
        }

        if (string.IsNullOrEmpty(downloadUrl))
        {
            return;
        }

        if (string.IsNullOrEmpty(releaseNotes))
        {
            return;
        }

        FirmwareVersionInfo latestVersion = null;
        FirmwareVersionInfo currentVersion = null;
        try
        {
            latestVersion = FirmwareVersionInfo.ParseFrom(latestVersionText);
            currentVersion = FirmwareVersionInfo.ParseFrom(Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }
        catch
        {
            return;
        }

        if (!(currentVersion < latestVersion))
        {
            return;
        }

        if (FetchCallback != null)
        {
            await FetchCallback(productName, latestVersionText, downloadUrl, releaseNotes);
        }
    }
}
