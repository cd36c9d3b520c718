/*
 * Starts a settings run on a background file worker and turns the resulting load report into a
 * message shown to the user. RunAsync subscribes ReportAsync to the static
 * SettingsSerializer.Completed event and then starts the worker. When the event fires, ReportAsync
 * first stores the report's install state and directory paths in the static Installation and Sink
 * properties. It then appends one or more text lines per option group, file list, main file, user
 * file, profile and layout. If any text was produced, it shows that text in a single OK dialog.
 */
using System.Text;
using System.Threading.Tasks;
using System.Windows;

internal static class SettingsRunner
{
	/// <summary>
	/// Overwritten by ReportAsync on every completed report, so it holds the state from the most
	/// recent run; it is never assigned from the request.
	/// </summary>
	internal static SettingsSerializer.InstallState Installation { get; set; }

	/// <summary>
	/// Set from the report's Paths in the same handler call as Installation, so the two always come
	/// from one report.
	/// </summary>
	internal static SettingsSerializer.DirectoryPaths Sink { get; set; }

	/// <summary>
	/// Exceptions from starting or running the worker reach the caller unchanged, after the handler
	/// has been detached.
	/// </summary>
	internal static async Task RunAsync(RunRequest request)
	{
		// Subscribe before starting the worker so completion is not missed. ReportAsync
		// unsubscribes itself when it starts, and a failed worker call removes it here.
		SettingsSerializer.Completed += ReportAsync;
		try
		{
			await AsyncFileWorker.RunAsync(worker => worker.ProcessAsync(request));
		}
		catch
		{
			SettingsSerializer.Completed -= ReportAsync;
			// A bare throw keeps the original stack trace for the caller.
			throw;
		}
	}

	private static async Task ReportAsync(SettingsSerializer serializer)
	{
		// This is the only unsubscribe, done first so nothing below can skip it.
		SettingsSerializer.Completed -= ReportAsync;
		SettingsSerializer.LoadReport report = serializer.Report;
		// Both properties are assigned before any text is built, so they already hold the new
		// values while the dialog is open.
		Installation = report.InstallState;
		Sink = report.Paths;
		StringBuilder builder = new StringBuilder();

		// Empty option lists add nothing, not even the surrounding lines. With two options, one
		// Invalid, this block appends four lines: an opening line, a formatted line with the
		// invalid value and name, a line with the other name, and a closing line.
		if (report.Options.Count > 0)
		{
			builder.AppendLine(Module1.rz<string>(-1520715178));
			foreach (SettingsSerializer.ProductOption option in report.Options)
			{
				if (option.Result == SettingsSerializer.OperationResult.Invalid)
				{
					builder.AppendLine(string.Format(Module1.sh<string>(-1867574504), option.Value, option.Name));
				}
				else
				{
					builder.AppendLine(Module1.sf<string>(-1909094708) + option.Name + Module1.rt<string>(-1073741022));
				}
			}
			builder.AppendLine(Module1.sj<string>(1551945374));
		}

		// Same shape as the Options block, using separate texts for the extra option list.
		if (report.ExtraOptions.Count > 0)
		{
			builder.AppendLine(Module1.sd<string>(-1496921531));
			foreach (SettingsSerializer.ProductOption option in report.ExtraOptions)
			{
				if (option.Result == SettingsSerializer.OperationResult.Invalid)
				{
					builder.AppendLine(string.Format(Module1.sf<string>(-1554912748), option.Value, option.Name));
				}
				else
				{
					builder.AppendLine(Module1.rz<string>(-1520715192) + option.Name + Module1.sb<string>(1128630516));
				}
			}
			builder.AppendLine(Module1.rt<string>(-1073739076));
		}

		// Each file entry adds one line whose text depends on its result. An entry whose result is
		// the enum's zero value gets a fixed line without its name. A result outside the four
		// listed cases adds no line.
		foreach (SettingsSerializer.FileEntry entry in report.Files)
		{
			if (entry.Result != default(SettingsSerializer.OperationResult))
			{
				switch (entry.Result)
				{
					case SettingsSerializer.OperationResult.Ok:
						builder.AppendLine(Module1.rx<string>(1915157851) + entry.Name + Module1.sj<string>(1551943424));
						break;
					case SettingsSerializer.OperationResult.Missing:
						// Missing and Error lines show the entry's Path, while Ok and Invalid
						// lines show its Name.
						builder.AppendLine(string.Format(Module1.rv<string>(-490480673), entry.Path));
						break;
					case SettingsSerializer.OperationResult.Invalid:
						builder.AppendLine(Module1.rv<string>(-490480686) + entry.Name + Module1.sh<string>(-1867577589));
						break;
					case SettingsSerializer.OperationResult.Error:
						builder.AppendLine(string.Format(Module1.rr<string>(249237830), entry.Path));
						break;
				}
			}
			else
			{
				builder.AppendLine(Module1.sb<string>(1128628570));
			}
		}

		// Handled the same way as Files, with separate texts for the extra file list.
		foreach (SettingsSerializer.FileEntry entry in report.ExtraFiles)
		{
			if (entry.Result != default(SettingsSerializer.OperationResult))
			{
				switch (entry.Result)
				{
					case SettingsSerializer.OperationResult.Ok:
						builder.AppendLine(Module1.rz<string>(-1520715290) + entry.Name + Module1.sb<string>(1128630516));
						break;
					case SettingsSerializer.OperationResult.Missing:
						builder.AppendLine(string.Format(Module1.rt<string>(-1073737820), entry.Path));
						break;
					case SettingsSerializer.OperationResult.Invalid:
						builder.AppendLine(Module1.sf<string>(245500412) + entry.Name + Module1.sd<string>(-1496916409));
						break;
					case SettingsSerializer.OperationResult.Error:
						builder.AppendLine(string.Format(Module1.rx<string>(2115684436), entry.Path));
						break;
				}
			}
			else
			{
				builder.AppendLine(Module1.sh<string>(-1867575639));
			}
		}

		SettingsSerializer.FileEntry mainFile = report.MainFile;
		// MainFile is a single entry rather than a list, so unlike the lists it always takes part.
		// It adds the fixed line when unreported, or its result line otherwise.
		bool mainFileReported = mainFile.Result != default(SettingsSerializer.OperationResult);
		if (mainFileReported)
		{
			switch (mainFile.Result)
			{
				case SettingsSerializer.OperationResult.Ok:
					builder.AppendLine(Module1.sj<string>(1551944682) + mainFile.Name + Module1.rz<string>(-1520712115));
					break;
				case SettingsSerializer.OperationResult.Missing:
					builder.AppendLine(string.Format(Module1.rz<string>(-1520715380), mainFile.Path));
					break;
				case SettingsSerializer.OperationResult.Invalid:
					builder.AppendLine(Module1.sj<string>(1551944692) + mainFile.Name + Module1.sh<string>(-1867577589));
					break;
				case SettingsSerializer.OperationResult.Error:
					builder.AppendLine(string.Format(Module1.rr<string>(249237704), mainFile.Path));
					break;
			}
		}
		else
		{
			builder.AppendLine(Module1.sh<string>(-1867575639));
		}

		// Same handling as MainFile. Because of these two single entries, the text is normally
		// non-empty even when every list is empty.
		SettingsSerializer.FileEntry userFile = report.UserFile;
		bool userFileReported = userFile.Result != default(SettingsSerializer.OperationResult);
		if (userFileReported)
		{
			switch (userFile.Result)
			{
				case SettingsSerializer.OperationResult.Ok:
					builder.AppendLine(Module1.sj<string>(1551946789) + userFile.Name + Module1.rz<string>(-1520712115));
					break;
				case SettingsSerializer.OperationResult.Missing:
					builder.AppendLine(string.Format(Module1.sh<string>(-1867581429), userFile.Path));
					break;
				case SettingsSerializer.OperationResult.Invalid:
					builder.AppendLine(Module1.sb<string>(1128627201) + userFile.Name + Module1.sd<string>(-1496916409));
					break;
				case SettingsSerializer.OperationResult.Error:
					builder.AppendLine(string.Format(Module1.rv<string>(-490480465), userFile.Path));
					break;
			}
		}
		else
		{
			builder.AppendLine(Module1.rx<string>(1203344841));
		}

		// Profiles and Layouts below use the same per-entry rules as Files, each with its own
		// texts.
		foreach (SettingsSerializer.FileEntry entry in report.Profiles)
		{
			if (entry.Result != default(SettingsSerializer.OperationResult))
			{
				switch (entry.Result)
				{
					case SettingsSerializer.OperationResult.Ok:
						builder.AppendLine(Module1.rr<string>(249237610) + entry.Name + Module1.rr<string>(249240988));
						break;
					case SettingsSerializer.OperationResult.Missing:
						builder.AppendLine(string.Format(Module1.sh<string>(-1867581470), entry.Path));
						break;
					case SettingsSerializer.OperationResult.Invalid:
						builder.AppendLine(Module1.sj<string>(1551946852) + entry.Name + Module1.sd<string>(-1496916409));
						break;
					case SettingsSerializer.OperationResult.Error:
						builder.AppendLine(string.Format(Module1.sh<string>(-1867581493), entry.Path));
						break;
				}
			}
			else
			{
				builder.AppendLine(Module1.rx<string>(1203344841));
			}
		}

		foreach (SettingsSerializer.FileEntry entry in report.Layouts)
		{
			if (entry.Result != default(SettingsSerializer.OperationResult))
			{
				switch (entry.Result)
				{
					case SettingsSerializer.OperationResult.Ok:
						builder.AppendLine(Module1.rr<string>(249237546) + entry.Name + Module1.rz<string>(-1520712115));
						break;
					case SettingsSerializer.OperationResult.Missing:
						builder.AppendLine(string.Format(Module1.sh<string>(-1867581298), entry.Path));
						break;
					case SettingsSerializer.OperationResult.Invalid:
						builder.AppendLine(Module1.rr<string>(249237560) + entry.Name + Module1.rx<string>(1081132979));
						break;
					case SettingsSerializer.OperationResult.Error:
						builder.AppendLine(string.Format(Module1.sd<string>(-1496921922), entry.Path));
						break;
				}
			}
			else
			{
				builder.AppendLine(Module1.rx<string>(1203344841));
			}
		}

		// The dialog is skipped only when no line at all was appended. That requires MainFile and
		// UserFile to both carry results outside the four handled cases, with no list adding a
		// line.
		if (builder.Length > 0)
		{
			// Awaited, so the handler completes only after the dialog closes.
			await Dialogs.ShowAsync(Module1.sh<string>(-1867581391), builder.ToString(), MessageBoxButton.OK);
		}
	}
}
