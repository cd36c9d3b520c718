using System;
using System.Linq;
using System.Reflection;
using static System.StringSplitOptions;
using System.Threading.Tasks;
using WelraNia.Bridge;
namespace WelraNia.Network
{
    internal class ProgramUpdate
    {
        private const string PROGRAM_UPDATE_URL = "https://www.firmware-updates.example/firmwares/program.txt";
        internal static Func<string, string, string, string, Task>? OnProgramUpdateAvaliable { get; set; }
        internal static async Task Check()
        {
            string[] lines;
            using (FileDownloader downloader = new FileDownloader(ProgramUpdate.PROGRAM_UPDATE_URL, string.Empty, TimeSpan.FromSeconds(20)))
            {
                try
                {
                    string content = await downloader.StartGet();
                    lines = content.Split(new char[] { '\n' }, RemoveEmptyEntries);
                }
                catch
                {
                    return;
                }
            }
            if (lines.Length == 0 || lines.Length < 6)
                return;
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
                latestVersion = new FirmwareVersionInfo(notesURL);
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
