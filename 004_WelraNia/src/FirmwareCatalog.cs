/*
 * Downloads a firmware catalog once, cuts it into blocks between a start marker line and an end
 * marker line, and parses each block into DfuCommandArguments kept in a static dictionary keyed by
 * device type. LoadCatalogAsync must run before GetFirmwareInfo can return anything.
 * DownloadFirmwareAsync fetches one entry's file to a temp path and checks its length against the
 * catalog's size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WelraNia.Bridge;

internal static class FirmwareCatalog
{
	private const string CatalogUrl = "https://firmware.example/firmwares/hardware_v4.txt";

	private static readonly Dictionary<DfuDevice.DfuDeviceType, DfuCommandArguments> Firmwares = new Dictionary<DfuDevice.DfuDeviceType, DfuCommandArguments>();

	private static Func<Task> delayFunc = null;

	internal static Func<Task> DelayFunc
	{
		get { return FirmwareCatalog.delayFunc; }
		set { FirmwareCatalog.delayFunc = value; }
	}

	internal static bool IsLoaded { get; private set; } = false;

	internal static bool IsFailed { get; private set; } = false;

	internal static async Task LoadCatalogAsync()
	{
		if (FirmwareCatalog.IsLoaded || FirmwareCatalog.IsFailed)
		{
			return;
		}
		// Setting IsFailed before the await makes any call made while loading is in progress
		// return at once. The catch resets both flags so a later call retries.
		FirmwareCatalog.IsFailed = true;
		string[] lines;
		using (FileDownloader downloader = new FileDownloader(CatalogUrl, string.Empty, TimeSpan.FromSeconds(Module1.rr<double>(-1294947637))))
		{
			try
			{
				lines = (await downloader.DownloadStringAsync()).Split(new char[] { (char)Module1.rj<int>(-1928572835) });
			}
			catch
			{
				FirmwareCatalog.IsLoaded = false;
				FirmwareCatalog.IsFailed = false;
				return;
			}
		}
		if (lines.Length == 0)
		{
			FirmwareCatalog.IsLoaded = false;
			FirmwareCatalog.IsFailed = false;
			return;
		}
		int start = -1;
		int end = -1;
		for (int index = 0; index < lines.Length; index++)
		{
			string line = lines[index].Trim();
			if (line == Module1.rx<string>(1470517741))
			{
				start = index;
				// A second start marker discards the unfinished block, so only the last start
				// before an end is parsed.
				end = -1;
			}
			else if (line == Module1.rj<string>(-854831710))
			{
				end = index;
			}
			if (start != -1 && end != -1)
			{
				DfuCommandArguments firmware = new DfuCommandArguments(lines, start, end);
				if (firmware.IsValid)
				{
					// A later valid block for the same device type replaces the earlier one.
					FirmwareCatalog.Firmwares[firmware.DeviceType] = firmware;
				}
				start = -1;
				end = -1;
			}
		}
		FirmwareCatalog.IsFailed = false;
		// IsLoaded is true only if at least one valid block was parsed.
		FirmwareCatalog.IsLoaded = FirmwareCatalog.Firmwares.Count != 0;
		if (FirmwareCatalog.DelayFunc != null)
		{
			await FirmwareCatalog.DelayFunc();
		}
	}

	internal static async Task<string> DownloadFirmwareAsync(DfuCommandArguments device, Func<float, Task> reportProgress)
	{
		bool verified = false;
		string path = Path.GetTempFileName();
		using (FileDownloader downloader = new FileDownloader(device.Url, path, TimeSpan.FromSeconds(Module1.rl<double>(-1540729418))))
		{
			downloader.ProgressChanged += async delegate (long bytesSent)
			{
				// Example: 512 of 1024 bytes gives 0.5 before scaling.
				await reportProgress((float)bytesSent / (float)device.Size * Module1.rf<float>(178799645));
			};
			try
			{
				// Errors are swallowed here; the size check below decides the outcome.
				await downloader.DownloadFileAsync();
			}
			catch
			{
			}
		}
		// Only an exact length match counts; otherwise the temp file is deleted and the empty path
		// signals failure.
		if (new FileInfo(path).Length == device.Size)
		{
			verified = true;
		}
		if (!verified)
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

	internal static DfuCommandArguments GetFirmwareInfo(DfuDevice.DfuDeviceType deviceType)
	{
		DfuCommandArguments result;
		if (!FirmwareCatalog.Firmwares.TryGetValue(deviceType, out result))
		{
			// Null when the catalog is unloaded or has no entry for this type.
			return null;
		}
		return result;
	}
}
