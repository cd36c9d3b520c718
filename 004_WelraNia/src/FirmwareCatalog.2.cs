/*
 * Fetches a text list of firmware entries, parses it into a per-device-type dictionary, and
 * downloads a chosen firmware file to a local path. LoadFirmwareListAsync splits the response into
 * lines, cuts out blocks between start and end marker lines, and adds each accepted block to
 * _firmwares, which GetFirmwareInfo reads. DownloadFirmwareAsync reports progress through
 * ProgressContext and keeps the file only when its checked value matches the entry's expected one.
 */
using System;
using System.Collections.Generic;
using WelraNia.Bridge;
using System.Threading.Tasks;

internal static class FirmwareCatalog
{
	/// <summary>
	/// Carries the firmware and callback so the downloader's handler, which only receives a byte
	/// count, can turn that count into a scaled fraction of the firmware's expected total.
	/// </summary>
	private sealed class ProgressContext
	{
		public _FirkoshJEux2b9q6nHFljKrPUR Firmware;

		public Func<float, Task> OnProgress;

		/// <summary>
		/// Declared async void to fit the DownloadProgressHandler delegate, so the downloader does
		/// not wait for OnProgress to complete.
		/// </summary>
		internal async void ReportProgress(long bytesReceived)
		{
			float progress = (float)bytesReceived / (float)Helpers.az.aym(Firmware) * Module1.ra<float>(844566761);
			await OnProgress(progress);
		}
	}

	internal static async Task LoadFirmwareListAsync()
	{
		// Either check being true ends the load before anything is fetched or changed.
		if (Converters.cs.bqq() || Converters.cs.bqp())
		{
			return;
		}
		gc.ccn(true);
		FileDownloader downloader = (FileDownloader)ConfigFactory.cch(Module1.rq<string>(-898163588), string.Empty, Helpers.aq.asu(Module1.qy<double>(-144116639)));
		string[] lines;
		try
		{
			try
			{
				string response = await ResponseReader.cct(downloader);
				lines = ge.ccv(response, new char[1]
				{
					(char)Module1.rc<int>(789547744)
				});
			}
			catch
			{
				gc.cco(false);
				gc.ccn(false);
				return;
			}
		}
		finally
		{
			if (downloader != null)
			{
				Helpers.bs.bgi(downloader);
			}
		}
		downloader = null;
		if (lines.Length == 0)
		{
			gc.cco(false);
			gc.ccn(false);
			return;
		}
		int startIndex = -1;
		int endIndex = -1;
		// A start marker records its index and drops any earlier unfinished start, and an end
		// marker without a start is skipped. So "start, start, end" keeps only the second block.
		for (int index = 0; index < lines.Length; index++)
		{
			string line = Helpers.bb.bab(lines[index]);
			if (StringMatcher.ccw(line, Module1.rc<string>(22984211)))
			{
				startIndex = index;
				endIndex = -1;
			}
			else if (StringMatcher.ccw(line, Module1.ri<string>(1169022710)))
			{
				if (startIndex == -1)
				{
					continue;
				}
				endIndex = index;
				if (endIndex != -1)
				{
					_FirkoshJEux2b9q6nHFljKrPUR firmware = (_FirkoshJEux2b9q6nHFljKrPUR)gg.ccx(lines, startIndex, endIndex);
					if (Converters.cp.åÛzºJ(firmware))
					{
						// Dictionary.Add throws ArgumentException if two accepted entries yield
						// the same device type.
						_firmwares.Add(StatusReader.ccy(firmware), firmware);
					}
					startIndex = -1;
					endIndex = -1;
				}
			}
		}
		gc.ccn(false);
		gc.cco(_firmwares.Count != 0);
		if (gi.cdf() != null)
		{
			await gi.cdf().Invoke();
		}
	}

	internal static async Task<string> DownloadFirmwareAsync(_FirkoshJEux2b9q6nHFljKrPUR firmware, Func<float, Task> onProgress)
	{
		ProgressContext context = new ProgressContext();
		context.Firmware = firmware;
		context.OnProgress = onProgress;
		bool valid = false;
		string path = Helpers.cc.bjm();
		FileDownloader downloader = (FileDownloader)ConfigFactory.cch(Helpers.bb.baa(context.Firmware), path, Helpers.aq.asu(Module1.ro<double>(2140696128)));
		try
		{
			Helpers.ck.blz(downloader, new FileDownloader.DownloadProgressHandler(context.ReportProgress));
			try
			{
				// Download errors are swallowed; the check after the finally decides success.
				await Accessors.aj.amr(downloader);
			}
			catch
			{
			}
		}
		finally
		{
			if (downloader != null)
			{
				Helpers.bs.bgi(downloader);
			}
		}
		downloader = null;
		// Valid only if the value derived from the written file equals the firmware's expected
		// total, the same value used as the progress denominator.
		if (gb.cci(Converters.db.bru(path)) == Helpers.az.aym(context.Firmware))
		{
			valid = true;
		}
		if (!valid)
		{
			try
			{
				Helpers.be.bbs(path);
			}
			catch
			{
			}
			// An empty string tells the caller the download failed and the file was removed.
			path = string.Empty;
		}
		return path;
	}

	private const string FirmwareListUrl = "https://firmware-updates.example/firmwares/hardware_v4.txt";

	private static readonly Dictionary<DfuDevice.DfuDeviceType, _FirkoshJEux2b9q6nHFljKrPUR> _firmwares;

	private static Func<Task> _firmwareListLoader;

	private static bool _isLoaded;

	private static bool _isLoadPending;

	internal static Func<Task> FirmwareListLoader
	{
		get
		{
			return _firmwareListLoader;
		}
		set
		{
			_firmwareListLoader = value;
		}
	}

	internal static bool IsLoaded
	{
		get
		{
			return _isLoaded;
		}
		private set
		{
			_isLoaded = value;
		}
	}

	internal static bool IsLoadPending
	{
		get
		{
			return _isLoadPending;
		}
		private set
		{
			_isLoadPending = value;
		}
	}

	/// <summary>
	/// Returns null when the list has no entry for this device type.
	/// </summary>
	internal static _FirkoshJEux2b9q6nHFljKrPUR GetFirmwareInfo(DfuDevice.DfuDeviceType deviceType)
	{
		_FirkoshJEux2b9q6nHFljKrPUR result;
		if (!_firmwares.TryGetValue(deviceType, out result))
		{
			return null;
		}
		return result;
	}

	static FirmwareCatalog()
	{
		_firmwares = new Dictionary<DfuDevice.DfuDeviceType, _FirkoshJEux2b9q6nHFljKrPUR>();
		_isLoaded = false;
		_isLoadPending = false;
	}
}
