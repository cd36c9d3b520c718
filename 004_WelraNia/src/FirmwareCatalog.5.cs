using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using WelraNia.Bridge;

/// <summary>
/// Checks the published release file for a newer version of the program.
/// </summary>
internal class FirmwareCatalog
{
    /// <summary>
    /// The url where the file containing the latest release is located.
    /// </summary>
    private const string LatestReleaseUrl = "https://updates.vendor.example/firmwares/program.txt";

    /// <summary>
    /// The first row of a valid release file.
    /// </summary>
    private const string CatalogHeader = "[BEGIN]";

    /// <summary>
    /// The last row of a valid release file.
    /// </summary>
    private const string CatalogFooter = "[END]";

    /// <summary>
    /// The prefix of each change row.
    /// </summary>
    private const string ChangePrefix = "- ";

    /// <summary>
    /// The download timeout in seconds.
    /// </summary>
    private const double DownloadTimeoutSeconds = 30;

    /// <summary>
    /// Gets or sets the handler that downloads a newer release.
    /// </summary>
    internal static Func<string, string, string, string, Task> Downloader { get; set; }

    /// <summary>
    /// Loads the latest release information and starts the download when it is newer.
    /// </summary>
    internal static async Task LoadCatalogAsync()
    {
        string[] items;

        using (FileDownloader downloader = new FileDownloader(LatestReleaseUrl, string.Empty, TimeSpan.FromSeconds(DownloadTimeoutSeconds)))
        {
            try
            {
                // Blank lines are dropped, so row positions below count only non-empty lines.
                items = (await downloader.DownloadStringAsync()).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                // Any download failure quietly ends the check with no update offered.
                return;
            }
        }

        // Content
        if (items.Length == 0) return;
        // The minimum is header, name, version, location, at least one change row, and footer.
        if (items.Length < 6) return;
        if (!string.Equals(items.First(), CatalogHeader)) return;
        if (!string.Equals(items.Last(), CatalogFooter)) return;

        string name = string.Empty;
        string version = string.Empty;
        string location = string.Empty;
        string changes = string.Empty;

        // Rows
        for (int i = 1; i < items.Length - 1; i++)
        {
            string item = items[i].Trim();

            // Row 0 is the header, so indexes 1 to 3 are the fixed fields.
            switch (i)
            {
                case 1:
                    name = item;
                    break;
                case 2:
                    version = item;
                    break;
                case 3:
                    location = item;
                    break;
                default:
                    // Each change is prefixed with "- " and ends with a newline. For example, rows
                    // "Fix A" and "Fix B" give "- Fix A", newline, "- Fix B", newline.
                    changes = string.Concat(changes, ChangePrefix, item, Environment.NewLine);
                    break;
            }
        }

        if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(version) ||
            string.IsNullOrEmpty(location) || string.IsNullOrEmpty(changes)) return;

        // Versions
        FirmwareVersionInfo latestVersion;
        FirmwareVersionInfo currentVersion;
        try
        {
            latestVersion = new FirmwareVersionInfo(version);
            // The running assembly's version is what the published version is compared with.
            currentVersion = new FirmwareVersionInfo(Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }
        catch
        {
            return;
        }

        // An equal or older release, or no handler set, does nothing.
        if (currentVersion < latestVersion && Downloader != null)
        {
            await Downloader(name, version, location, changes);
        }
    }
}
