/*
 * Downloads a program list as text and splits it into lines. If the list passes its checks and
 * offers a newer firmware than the current one, the method passes its location, version, caption
 * and details to the callback from Rail.Track. Any failure ends the method without an error.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WelraNia.Bridge;

internal class FirmwareListLoader {
	private const string ProgramListUrl = "https://updates.vendor.example/firmwares/program.txt";

	private static Func<string, string, string, string, Task> _fileDownloader;

	internal static Func<string, string, string, string, Task> FileDownloader {
		get {
			return _fileDownloader;
		}
		set {
			_fileDownloader = value;
		}
	}

	internal static async Task LoadProgramListAsync() {
		global::FileDownloader downloader = (global::FileDownloader)Gauge.Secondary(
			Module1.sd<string>(1566506022),
			string.Empty,
			Pedal2.Yóüóm(Module1.rv<double>(1073742631)));
		string[] lines;
		try {
			// Empty entries are dropped, so blank lines do not shift field positions.
			lines = Elevator.cjk(await Dial.Trim(downloader), new char[1]
			{
				(char)Module1.rv<int>(1073742290)
			}, StringSplitOptions.RemoveEmptyEntries);
		} catch {
			// The finally block still releases the downloader when the download fails.
			return;
		} finally {
			if (downloader != null) {
				Flags.Group66.Item07(downloader);
			}
		}
		if (lines.Length == 0) {
			return;
		}
		if (!Flags.Group64.TextDiffers(lines.First(), Module1.rt<string>(-793393324))
			&& !Flags.Group64.TextDiffers(lines.Last(), Module1.sb<string>(-543750983))) {
			return;
		}
		// The first and last lines are skipped, so at least four body lines are needed.
		if (lines.Length < 6) {
			return;
		}
		string location = string.Empty;
		string version = string.Empty;
		string caption = string.Empty;
		string details = string.Empty;
		for (int index = 1; index < lines.Length - 1; index++) {
			string line = Flags.Group77.Item01(lines[index]);
			switch (index) {
				case 1:
					location = line;
					break;
				case 2:
					version = line;
					break;
				case 3:
					caption = line;
					break;
				default:
					details = UriComposer.cjl(
						details,
						Module1.rt<string>(-793393313),
						line,
						Module1.rp<string>(8527581));
					break;
			}
		}
		if (Flags.Holder04.FileExists(location)
			|| Flags.Holder04.FileExists(version)
			|| Flags.Holder04.FileExists(caption)
			|| Flags.Holder04.FileExists(details)) {
			return;
		}
		FirmwareVersionInfo latestVersion;
		FirmwareVersionInfo currentVersion = null;
		try {
			latestVersion = (FirmwareVersionInfo)Codes.Group09.NewFirmwareVersion(version);
			currentVersion = (FirmwareVersionInfo)Codes.Group09.NewFirmwareVersion(Flags.Group77.Item05(
				Registry.SlotTable.Slot004(Registry.SlotTable.Slot003(Flags.Holder01.Member02()))));
		} catch {
			return;
		}
		if (!Codes.Group45.IsNewerOffered(currentVersion, latestVersion)) {
			return;
		}
		// Rail.Track is read once to check for null and again to invoke it.
		if (Rail.Track() == null) {
			return;
		}
		await Rail.Track()(location, version, caption, details);
	}
}
