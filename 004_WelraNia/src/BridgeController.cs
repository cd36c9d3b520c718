/*
 * Fetches a remote firmware list and reads the source, version, destination and extra arguments
 * from it by line position. It passes them to CommandRunner only when the listed version is
 * strictly newer than the one in DfuHelper.Data. A download error, a short or malformed list, a
 * version that fails to parse or an unset runner each end the call quietly without throwing.
 * CommandRunner is shared static state and must be assigned before DownloadFirmwareListAsync can
 * act.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WelraNia.Bridge;

internal class BridgeController
{
    private const string FirmwareListUrl = "https://www.firmware-portal.example/firmwares/program.txt";

    /// <summary>
    /// Receives source, version, destination and the quoted argument string, in that order; while
    /// it is null, the update step is skipped.
    /// </summary>
    internal static Func<string, string, string, string, Task> CommandRunner { get; set; }

    internal static async Task DownloadFirmwareListAsync()
    {
        HttpFileDownloader downloader = new HttpFileDownloader(FirmwareListUrl, string.Empty, TimeSpan.FromMilliseconds(2500));
        string[] data;

        try
        {
            try
            {
                string response = await downloader.DownloadStringAsync();

                // Empty entries are dropped, so blank lines don't shift the positions read below.
                data = response.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                return;
            }
        }
        finally
        {
            if (downloader != null)
            {
                downloader.Dispose();
            }
        }

        // The loop skips the first and last lines, so six lines are needed for positions 1 to 4 to
        // exist; the last line must also end in .zip.
        if (data.Length < 6 ||
            data.Last().EndsWith(".zip", StringComparison.Ordinal) is false)
        {
            return;
        }

        string source = string.Empty;
        string version = string.Empty;
        string destination = string.Empty;
        string arguments = string.Empty;

        for (int i = 1; i < data.Length - 1; i++)
        {
            string current = data[i].Trim();

            switch (i)
            {
                case 1:
                    source = current;

                    break;

                case 2:
                    version = current;

                    break;

                case 3:
                    destination = current;

                    break;

                default:
                    arguments = string.Concat(arguments, " \"", current, "\"");

                    break;
            }
        }

        if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(version))
        {
            return;
        }

        FirmwareVersionInfo onlineFirmwareVersionInfo;
        FirmwareVersionInfo currentFirmwareVersionInfo;

        try
        {
            onlineFirmwareVersionInfo = (FirmwareVersionInfo)FirmwareVersionInfo.Parse(version);
            currentFirmwareVersionInfo = (FirmwareVersionInfo)FirmwareVersionInfo.Parse(DfuHelper.Data.FirmwareVersionInfo.ToString());
        }
        catch
        {
            return;
        }

        // An equal or older online version returns here; only a strictly newer one reaches the
        // runner.
        if (currentFirmwareVersionInfo < onlineFirmwareVersionInfo is false ||
            CommandRunner == null)
        {
            return;
        }

        await CommandRunner(source, version, destination, arguments);
    }
}
