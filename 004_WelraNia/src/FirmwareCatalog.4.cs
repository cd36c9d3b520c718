/*
 * Downloads a text list of firmware entries and splits it into sections bounded by begin and end
 * marker lines. It keeps one valid DfuDeviceInfo per device type in a static dictionary. GetDevice
 * returns null until InitializeAsync has stored entries. DownloadFirmwareAsync saves a device's
 * file to a temporary path and returns that path only if the file's length equals the expected
 * size.
 */
using WelraNia.Bridge.DfuDevice;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

internal static class FirmwareCatalog
{
	private const string FirmwareListUrl = "https://www.firmware-host.example/firmwares/hardware_v4.txt";

	private const string DeviceSectionStart = "[BEGIN]";

	private const string DeviceSectionEnd = "[END]";

	private static readonly Dictionary<DfuDeviceType, DfuDeviceInfo> _devices;

	internal static Func<Task> Initializer
	{
		get;
		set;
	}

	internal static bool IsReady
	{
		get;
		private set;
	}

	internal static bool IsBusy
	{
		get;
		private set;
	}

	internal static async Task InitializeAsync()
	{
		// Repeated or overlapping calls return early; after a failed download IsReady stays false,
		// so a later call tries again.
		if (IsReady || IsBusy)
		{
			return;
		}
		IsBusy = true;
		string[] lines;
		using (FileDownloader downloader = new FileDownloader(FirmwareListUrl, string.Empty, TimeSpan.FromSeconds(30)))
		{
			try
			{
				lines = (await downloader.DownloadStringAsync()).Split('\n');
			}
			catch
			{
				IsReady = false;
				IsBusy = false;
				return;
			}
		}
		if (lines.Length == 0)
		{
			IsReady = false;
			IsBusy = false;
			return;
		}
		int start = -1;
		int end = -1;
		for (int i = 0; i < lines.Length; i++)
		{
			string id = lines[i].Trim();
			if (id == DeviceSectionStart)
			{
				start = i;
				// A second start marker before an end marker restarts the section and drops the
				// earlier open one.
				end = -1;
			}
			else if (id == DeviceSectionEnd)
			{
				end = i;
				if (start != -1 && end != -1)
				{
					DfuDeviceInfo info = new DfuDeviceInfo(lines, start, end);
					if (info.IsValid)
					{
						// A later valid section for the same device type replaces the earlier
						// entry.
						_devices[info.DeviceType] = info;
					}
				}
				// An end marker without a preceding start marker is ignored.
				start = -1;
				end = -1;
			}
		}
		IsReady = _devices.Count != 0;
		if (Initializer != null)
		{
			await Initializer();
		}
		IsBusy = false;
	}

	internal static async Task<string> DownloadFirmwareAsync(DfuDeviceInfo device, Func<float, Task> progress)
	{
		bool isValid = false;
		string path = Path.GetTempFileName();
		using (FileDownloader downloader = new FileDownloader(device.Url, path, TimeSpan.FromSeconds(300)))
		{
			// Reports a percentage, for example 512 of 2048 bytes reports 25.
			downloader.ProgressChanged += async bytes => await progress((float)bytes / (float)device.Size * 100f);
			try
			{
				await downloader.DownloadFileAsync();
			}
			catch
			{
			}
		}
		// Download errors are swallowed, so a partial or empty file fails this check and the
		// method returns an empty string.
		if (new FileInfo(path).Length == device.Size)
		{
			isValid = true;
		}
		if (!isValid)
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

	internal static DfuDeviceInfo GetDevice(DfuDeviceType deviceType)
	{
		if (!_devices.TryGetValue(deviceType, out var value))
		{
			return null;
		}
		return value;
	}

	static FirmwareCatalog()
	{
		_devices = new Dictionary<DfuDeviceType, DfuDeviceInfo>();
		IsReady = false;
		IsBusy = false;
	}
}
