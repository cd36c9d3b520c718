/*
 * Fetches a text list of firmware entries, splits it into BEGIN/END sections, and keeps each valid
 * FirmwareDevice keyed by device type. It also downloads one firmware image to a temp file,
 * judging success by size. FindFirmware returns results only after LoadFirmwareListAsync has
 * stored entries, and IsUpdating stops overlapping loads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WelraNia.Bridge.DfuDevice;

internal static class FirmwareCatalog
{
	private const string FirmwareListUrl = "https://downloads.example/firmwares/hardware_v3.txt";

	private const string SectionStart = "BEGIN";

	private const string SectionEnd = "END";

	private static readonly Dictionary<DfuDeviceType, FirmwareDevice> Firmwares = new Dictionary<DfuDeviceType, FirmwareDevice>();

	internal static Func<Task> RefreshHandler { get; set; }

	internal static bool IsLoaded { get; private set; }

	internal static bool IsUpdating { get; private set; }

	internal static async Task LoadFirmwareListAsync()
	{
		// Once loaded, later calls do nothing; a failed load leaves IsLoaded false, so it can be
		// retried.
		if (IsLoaded || IsUpdating)
		{
			return;
		}
		IsUpdating = true;
		string[] lines;
		using (FileDownloader downloader = new FileDownloader("SFRUUzovL2RhLmNvY2twaXQtc2ltdWxhdG9yLmNvbS9maXJtd2FyZS5waHA=", string.Empty, TimeSpan.FromSeconds(30.0)))
		{
			try
			{
				lines = (await downloader.DownloadStringAsync()).Split(new char[] { '\n' });
			}
			catch
			{
				IsLoaded = false;
				IsUpdating = false;
				return;
			}
		}
		if (lines.Length == 0)
		{
			IsLoaded = false;
			IsUpdating = false;
			return;
		}
		int start = -1;
		int end = -1;
		for (int i = 0; i < lines.Length; i++)
		{
			string line = lines[i].Trim();
			if (line == SectionStart)
			{
				start = i;
				// A new BEGIN discards a pending end, so a BEGIN without an END is dropped; e.g.
				// BEGIN at 0 and END at 2 gives FirmwareDevice(lines, 0, 2).
				end = -1;
			}
			else if (line == SectionEnd)
			{
				end = i;
			}
			if (start != -1 && end != -1)
			{
				FirmwareDevice firmware = new FirmwareDevice(lines, start, end);
				if (firmware.IsValid)
				{
					// When two sections have the same device type, the later one wins.
					Firmwares[firmware.DeviceType] = firmware;
				}
				start = -1;
				end = -1;
			}
		}
		IsUpdating = false;
		// The list counts as loaded only if at least one valid entry was stored.
		IsLoaded = Firmwares.Count != 0;
		if (RefreshHandler != null)
		{
			await RefreshHandler();
		}
	}

	internal static async Task<string> DownloadFirmwareAsync(FirmwareDevice firmware, Func<float, Task> progressCallback)
	{
		bool complete = false;
		string path = Path.GetTempFileName();
		using (FileDownloader downloader = new FileDownloader(firmware.Url, path, TimeSpan.FromSeconds(300.0)))
		{
			// Reports a percentage of firmware.Size; e.g. 512 of 2048 bytes gives 25.
			downloader.ProgressChanged += async bytesReceived => await progressCallback((float)bytesReceived / (float)firmware.Size * 100f);
			try
			{
				await downloader.DownloadFileAsync();
			}
			catch
			{
			}
		}
		// Download errors are swallowed, so success rests only on the file length matching
		// firmware.Size.
		if (new FileInfo(path).Length == firmware.Size)
		{
			complete = true;
		}
		if (!complete)
		{
			try
			{
				File.Delete(path);
			}
			catch
			{
			}
			// An empty path tells the caller the download failed.
			path = string.Empty;
		}
		return path;
	}

	internal static FirmwareDevice FindFirmware(DfuDeviceType b)
	{
		FirmwareDevice firmware;
		if (!Firmwares.TryGetValue(b, out firmware))
		{
			return null;
		}
		return firmware;
	}
}
