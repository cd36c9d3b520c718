/*
 * Fetches a text list of firmware entries, turns each block between BEGIN and END lines into a
 * DfuCommandOptions keyed by device type, and downloads a chosen image to a temporary file.
 * CheckFirmwareAsync must fill the shared dictionary before GetFirmware can find anything.
 * IsConnected blocks overlapping checks and IsReady blocks repeat checks once one has succeeded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using DfuDeviceType = WelraNia.Bridge.DfuDevice.DfuDeviceType;

internal static class FirmwareCatalog
{
	private const string FirmwareListUrl = "https://updates.example/firmwares/hardware_v3.txt";

	private const string SectionStart = "BEGIN";

	private const string SectionEnd = "END";

	private static readonly Dictionary<DfuDeviceType, DfuCommandOptions> firmwares;

	private static Func<Task> startupHandler;

	private static bool isReady;

	private static bool isConnected;

	internal static Func<Task> StartupHandler
	{
		get
		{
			return startupHandler;
		}
		set
		{
			startupHandler = value;
		}
	}

	internal static bool IsReady
	{
		get
		{
			return isReady;
		}
		private set
		{
			isReady = value;
		}
	}

	internal static bool IsConnected
	{
		get
		{
			return isConnected;
		}
		private set
		{
			isConnected = value;
		}
	}

	internal static async Task CheckFirmwareAsync()
	{
		// A failed download resets both flags, so a later call tries again.
		if (IsConnected || IsReady)
		{
			return;
		}
		IsConnected = true;
		string[] lines;
		using (HttpFileDownloader downloader = new HttpFileDownloader(FirmwareListUrl, string.Empty, TimeSpan.FromSeconds(10)))
		{
			try
			{
				lines = (await downloader.DownloadStringAsync()).Split(new char[] { '\n' });
			}
			catch
			{
				IsReady = false;
				IsConnected = false;
				return;
			}
		}
		if (lines.Length == 0)
		{
			IsReady = false;
			IsConnected = false;
			return;
		}
		// start holds the most recent BEGIN. A second BEGIN before an END restarts the block, and
		// an END with no pending BEGIN is ignored.
		int start = -1;
		int end = -1;
		for (int index = 0; index < lines.Length; index++)
		{
			string line = lines[index].Trim();
			if (string.Equals(line, SectionStart))
			{
				start = index;
			}
			else if (string.Equals(line, SectionEnd))
			{
				end = index;
				if (start == -1)
				{
					end = -1;
				}
				else
				{
					DfuCommandOptions firmware = new DfuCommandOptions(lines, start, end);
					if (firmware.IsValid)
					{
						// A later valid block for the same device type replaces an earlier one.
						firmwares[firmware.DeviceType] = firmware;
					}
					start = -1;
					end = -1;
				}
			}
		}
		// Ready needs at least one valid block, but the handler is still awaited when none parsed.
		IsReady = firmwares.Count != 0;
		IsConnected = false;
		if (StartupHandler != null)
		{
			await StartupHandler();
		}
	}

	internal static async Task<string> FlashFirmwareAsync(DfuCommandOptions firmware, Func<float, Task> progress)
	{
		ProgressReporter reporter = new ProgressReporter();
		reporter.device = firmware;
		reporter.progress = progress;
		bool success = false;
		// Download errors are swallowed below, so only the size comparison decides success.
		string path = Path.GetTempFileName();
		using (HttpFileDownloader downloader = new HttpFileDownloader(firmware.Url, path, TimeSpan.FromSeconds(10)))
		{
			downloader.ProgressChanged += new HttpFileDownloader.DownloadProgressHandler(reporter.ReportProgress);
			try
			{
				await downloader.DownloadAsync();
			}
			catch
			{
			}
		}
		// With Size 1000 and a download that stopped at 600 bytes, the file is deleted and an
		// empty string is returned.
		if (new FileInfo(path).Length == reporter.device.Size)
		{
			success = true;
		}
		if (!success)
		{
			try
			{
				File.Delete(path);
			}
			catch
			{
			}
			path = string.Empty;
		}
		return path;
	}

	internal static DfuCommandOptions GetFirmware(DfuDeviceType deviceType)
	{
		DfuCommandOptions result;
		if (!firmwares.TryGetValue(deviceType, out result))
		{
			return null;
		}
		return result;
	}

	static FirmwareCatalog()
	{
		firmwares = new Dictionary<DfuDeviceType, DfuCommandOptions>();
		isReady = false;
		isConnected = false;
	}

	private sealed class ProgressReporter
	{
		public DfuCommandOptions device;

		public Func<float, Task> progress;

		public ProgressReporter()
		{
		}

		internal async void ReportProgress(long bytesReceived)
		{
			// For example, 250 bytes received of 1000 gives 25.
			float percent = (float)bytesReceived / (float)device.Size * 100f;
			await progress(percent);
		}
	}
}
