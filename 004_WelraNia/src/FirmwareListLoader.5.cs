/*
 * Downloads a comma-separated release record and compares its version with the running assembly's
 * version. If the record is newer, it hands name, version, location and notes to FileFetcher. Any
 * download failure, HTML page, short record, empty field or version parse error ends the check
 * silently.
 */
using WelraNia.Bridge;
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

internal class FirmwareListLoader
{
    private const string Url = "https://downloads.example/firmwares/program.txt";

    internal static Func<string, string, string, string, Task> FileFetcher { get; set; }

    internal static async Task PerformAsync()
    {
        string[] values;

        using (FileDownloader downloader = new FileDownloader(Url, string.Empty, TimeSpan.FromSeconds(30)))
        {
            try
            {
                string content = await downloader.DownloadStringAsync();

                // Empty entries are dropped, so consecutive commas do not shift positions.
                values = content.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                return;
            }
        }

        if (values.Length <= 0)
        {
            return;
        }

        // A web error page instead of the record is rejected here.
        if (values.First().Contains("<html") || values.Last().Contains("</html>"))
        {
            return;
        }

        if (values.Length < 6)
        {
            return;
        }

        string name = String.Empty, version = String.Empty, location = String.Empty, notes = String.Empty;

        // The first and last entries are skipped. With six entries, indices 1 to 4 are read,
        // giving name, version, location and one note.
        for (int index = 1; index < values.Length - 1; index++)
        {
            string part = values[index].Trim();

            switch (index)
            {
                case 1:
                    name = part;
                    break;
                case 2:
                    version = part;
                    break;
                case 3:
                    location = part;
                    break;
                default:
                    // Each note becomes a "- " prefixed line, so notes is never empty once index 4
                    // is reached.
                    notes = notes + "- " + part + Environment.NewLine;
                    break;
            }
        }

        if (String.IsNullOrEmpty(name) || String.IsNullOrEmpty(version) || String.IsNullOrEmpty(location) || String.IsNullOrEmpty(notes))
        {
            return;
        }

        FirmwareVersionInfo latestVersion;
        FirmwareVersionInfo currentVersion;

        try
        {
            latestVersion = new FirmwareVersionInfo(version);
            currentVersion = new FirmwareVersionInfo(Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }
        catch
        {
            return;
        }

        if (currentVersion < latestVersion && FileFetcher != null)
        {
            // Nothing is fetched when no handler has been assigned.
            await FileFetcher(name, version, location, notes);
        }
    }
}
