/*
 * Loads a remote program list, checks that it is framed correctly, and reads a name, version, path
 * and notes from its lines. It then builds a version from a locally read value and compares it
 * with the listed one. Only when that comparison passes does it pass the four strings to
 * DownloadHandler. Every failure along the way ends the method quietly, with no exception reaching
 * the caller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WelraNia.Bridge;

internal class FirmwareDownloader {
	private const string ProgramListUrl = "https://firmware.example/firmwares/program.txt";

	/// <summary>
	/// Callback that receives name, version, path and notes in that order; when it is null, a
	/// successful check does nothing.
	/// </summary>
	private static Func<string, string, string, string, Task> _downloadHandler;

	internal static Func<string, string, string, string, Task> DownloadHandler {
		get {
			return _downloadHandler;
		}
		set {
			_downloadHandler = value;
		}
	}

	internal static async Task DownloadAsync() {
		string[] lines;
		// The session is released in the finally block, whether loading succeeds or fails.
		var session = (_tFIVB7paCripivJBLGjvdI5DVdm)SessionFactory.bzw.Invoke(Module1.pz<string>(-1845498638), string.Empty, c.aq.amu.Invoke(Module1.qb<double>(309056481)));
		try {
			string content = await ContentLoader.caa.Invoke(session);
			lines = StringSplitter.cah(content, new char[1] {
				(char)Module1.qj<int>(-1069330284)
			}, StringSplitOptions.RemoveEmptyEntries);
		} catch {
			// A load or split failure ends the method silently.
			return;
		} finally {
			if (session != null) {
				c.br.avx.Invoke(session);
			}
		}
		session = null;
		if (lines.Length == 0) {
			return;
		}
		if (lines.Length < 6
			|| !f.fn.brj.Invoke(Enumerable.First(lines), Module1.qf<string>(-2114800603))
			|| !f.fn.brj.Invoke(Enumerable.Last(lines), Module1.px<string>(-2085673491))) {
			return;
		}
		string name = string.Empty;
		string version = string.Empty;
		string path = string.Empty;
		string notes = string.Empty;
		// Skips the first and last marker lines.
		for (int index = 1; index < lines.Length - 1; index++) {
			string line = c.ay.asd.Invoke(lines[index]);
			switch (index) {
			case 1:
				name = line;
				break;
			case 2:
				version = line;
				break;
			case 3:
				path = line;
				break;
			default:
				// Each line from index 4 up to the last inner line is appended into the single
				// notes string.
				notes = StringReplacer.cai.Invoke(notes, Module1.qj<string>(-445192275), line, Module1.pz<string>(-1845498455));
				break;
			}
		}
		if (c.bb.asz.Invoke(name) || c.bb.asz.Invoke(version) || c.bb.asz.Invoke(path) || c.bb.asz.Invoke(notes)) {
			return;
		}
		FirmwareVersionInfo latest;
		FirmwareVersionInfo current;
		try {
			latest = (FirmwareVersionInfo)g.db.bhy.Invoke(version);
			current = (FirmwareVersionInfo)g.db.bhy.Invoke(c.ay.ark.Invoke(m.aj.agj.Invoke(m.aj.agi.Invoke(c.ax.anc.Invoke()))));
		} catch {
			return;
		}
		if (!o.dv.ð2eAg.Invoke(current, latest)) {
			return;
		}
		if (DownloadHandler != null) {
			await DownloadHandler(name, version, path, notes);
		}
	}
}
