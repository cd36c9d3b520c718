/*
 * Fetches a fixed remote text listing and pulls a download link, version, origin and notes out of
 * it. It invokes the shared DownloadHandler only when the listed version is newer than the running
 * assembly's. Network, parse and version errors end the check silently with no callback.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using WelraNia.Bridge;

internal class FirmwareListDownloader
{
    const string _firmwareURL = "https://www.vendor.example/firmwares/program.txt";

    /// <summary>
    /// Static, so one handler is shared by every caller; if it is null, a newer version goes
    /// unreported.
    /// </summary>
    static Func<string, string, string, string, Task> _onUpdateCheckDone;
    internal static Func<string, string, string, string, Task> DownloadHandler { get => _onUpdateCheckDone; set => _onUpdateCheckDone = value; }

    internal static async Task DownloadProgramListAsync()
    {
        string[] lines;

        using (var client = new HttpContentClient(_firmwareURL, string.Empty, TimeSpan.FromSeconds(30)))
        {
            try
            {
                var content = await client.GetContentAsync();

                // Blank lines are dropped, so the positions below count non-empty lines only; the
                // per-line Trim removes a trailing carriage return from CRLF text.
                lines = content.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                return;
            }
        }

        var link = string.Empty;
        var info = string.Empty;
        var origin = string.Empty;
        var notes = string.Empty;

        if (lines.Length == 0)
            return;

        // Six lines is the minimum that leaves index 4 for notes after link, version and origin.
        if (lines.Length < 6)
            return;

        if (!lines.First().StartsWith("") && !lines.Last().StartsWith(""))
            return;

        // The first and last lines are skipped; with 6 lines, indices 1 to 4 are read.
        for (var i = 1; i < lines.Length - 1; i++)
        {
            var f = lines[i].Trim();

            switch (i)
            {
                case 1:
                    link = f;
                    break;
                case 2:
                    info = f;
                    break;
                case 3:
                    origin = f;
                    break;
                default:
                    notes = string.Concat(notes, "", f, "");
                    break;
            }
        }

        if (string.IsNullOrWhiteSpace(info))
            return;
        if (string.IsNullOrWhiteSpace(link))
            return;
        if (string.IsNullOrWhiteSpace(origin))
            return;
        if (string.IsNullOrWhiteSpace(notes))
            return;

        FirmwareVersionInfo firmwareVersion;
        FirmwareVersionInfo info2;

        try
        {
            firmwareVersion = FirmwareVersionInfo.FromString(info);
            info2 = FirmwareVersionInfo.FromString(Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }
        catch
        {
            return;
        }

        // The callback receives the fields in list order: link, version text, origin, notes.
        if (firmwareVersion.IsNewer(info2))
        {
            if (DownloadHandler != null)
            {
                await DownloadHandler(link, info, origin, notes);
            }
        }
    }
}
