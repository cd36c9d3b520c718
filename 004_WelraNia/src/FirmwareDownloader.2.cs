/*
 * Downloads a plain-text program list and checks its shape. It reads a program name, version and
 * file name from the first three body lines and joins any remaining body lines into notes.
 * ListFetcher is called with these only when the listed version is newer than the running
 * assembly's version. A download error, malformed list or version that cannot be parsed makes it
 * return quietly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using WelraNia.Bridge;

internal class FirmwareDownloader
{
	private const string ProgramListUrl = "https://downloads.example/firmwares/program.txt";

	private const double RequestTimeoutSeconds = 30;

	private const string ListHeader = "#PROGRAM";

	private const string ListFooter = "#END";

	private const string NotePrefix = "";

	private const string NoteSuffix = "\n";

	internal static Func<string, string, string, string, Task> ListFetcher { get; set; }

	internal static async Task FetchProgramListAsync()
	{
		string[] lines;
		using (DownloadClient client = new DownloadClient(ProgramListUrl, string.Empty, TimeSpan.FromSeconds(RequestTimeoutSeconds)))
		{
			try
			{
				// Removing empty entries drops blank lines, so the field positions below count
				// only non-empty lines.
				lines = (await client.DownloadStringAsync()).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			}
			catch
			{
				return;
			}
		}
		// Six lines is the minimum: header, three fields, one note line and footer.
		if (lines.Length < 6 || lines.First() != ListHeader || lines.Last() != ListFooter)
		{
			return;
		}
		string programName = string.Empty;
		string version = string.Empty;
		string fileName = string.Empty;
		string notes = string.Empty;
		for (int lineIndex = 1; lineIndex < lines.Length - 1; lineIndex++)
		{
			string line = lines[lineIndex].Trim();
			switch (lineIndex)
			{
			case 1:
				programName = line;
				break;
			case 2:
				version = line;
				break;
			case 3:
				fileName = line;
				break;
			default:
				notes = string.Concat(notes, NotePrefix, line, NoteSuffix);
				break;
			}
		}
		if (string.IsNullOrEmpty(programName) || string.IsNullOrEmpty(version) || string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(notes))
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
		// Equal versions also stop here, so only a strictly newer listed version goes on.
		if (!(currentVersion < latestVersion))
		{
			return;
		}
		if (ListFetcher == null)
		{
			return;
		}
		await ListFetcher(programName, version, fileName, notes);
	}
}
