/*
 * Fetches a text firmware list, reads a label, version, location and notes from its inner lines,
 * and compares that version with the one reported by the bridge transceiver. The UpdateAvailable
 * callback is awaited with the four raw strings only when the installed version is lower. A
 * failure anywhere from download to parsing ends the method quietly without raising.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using WelraNia.Bridge;

#pragma warning disable

class FirmwareListLoader
{
    private const string FirmwareListUrl = "https://firmware.example/firmwares/program.txt";

    /// <summary>
    /// Optional handler; when it is unset, a newer version is still detected but nothing is
    /// reported.
    /// </summary>
    private static Func<string, string, string, string, Task> _updateAvailable;
    internal static Func<string, string, string, string, Task> UpdateAvailable
    {
        get
        {
            return _updateAvailable;
        }
        set
        {
            _updateAvailable = value;
        }
    }

    internal static async Task LoadFirmwareListAsync()
    {
        string[] lines;
        string label = string.Empty;
        string version = string.Empty;
        string location = string.Empty;
        string notes = string.Empty;
        using (FileDownloader downloader = new FileDownloader(Module1.rk<string>(1085026927), string.Empty, TimeSpan.FromSeconds(Module1.rc<double>(-555152803))))
        {
            try
            {
                // The split drops empty lines, so blank lines do not shift the fixed positions
                // read below.
                lines = (await downloader.DownloadStringAsync()).Split(new char[] { (char)Module1.ri<int>(-978460527) }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                // Any download or read failure is swallowed and the check ends.
                return;
            }
        }
        if (lines.Length == 0)
        {
            return;
        }
        // Gives up only when the first line lacks one marker and the last line lacks the other.
        if (!lines.First().Contains(Module1.rq<string>(-898163534)) && !lines.Last().Contains(Module1.ra<string>(-655516588)))
        {
            return;
        }
        // Six lines guarantee at least four inner ones, so index 4 always reaches the notes
        // branch.
        if (lines.Length < 6)
        {
            return;
        }
        // The first and last lines are skipped. With eight lines, indices 1 to 3 give label,
        // version and location, and 4 to 6 become notes.
        for (int index = 1; index < lines.Length - 1; index++)
        {
            string line = lines[index].TrimEnd();
            switch (index)
            {
                case 1:
                    label = line;
                    break;
                case 2:
                    version = line;
                    break;
                case 3:
                    location = line;
                    break;
                default:
                    // Each note line is wrapped between two fixed strings before it is appended.
                    notes = string.Concat(notes, Module1.rk<string>(1647210037), line, Module1.ro<string>(-6787599));
                    break;
            }
        }
        if (string.IsNullOrEmpty(label) || string.IsNullOrEmpty(version) || string.IsNullOrEmpty(location) || string.IsNullOrEmpty(notes))
        {
            return;
        }
        FirmwareVersionInfo available = null;
        FirmwareVersionInfo installed = null;
        // A null transceiver version, an unparsable version or any other exception here ends the
        // check.
        try
        {
            available = FirmwareVersionInfo.Parse(version);
            installed = FirmwareVersionInfo.Parse(BridgeClient.Get().Transceiver.FirmwareVersion.Trim());
        }
        catch
        {
            return;
        }
        if (installed < available)
        {
            if (UpdateAvailable != null)
            {
                // The callback receives the original version text, not the parsed value.
                await UpdateAvailable(label, version, location, notes);
            }
        }
    }
}
