/*
 * Keeps firmware details per DFU device type and runs a DfuSession into a generated file. The file
 * is returned only if a value read back from it matches the device-derived total also used for
 * progress; otherwise an empty string is returned.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

internal static class FirmwareCatalog
{
	private const string HardwareListUrl = "https://www.firmware-host.example/firmwares/hardware_v3.txt";

	/// <summary>
	/// Dictionary keys are unique, so each device type has at most one entry.
	/// </summary>
	private static readonly Dictionary<WelraNia.Bridge.DfuDevice.DfuDeviceType, FirmwareInfo> firmwareByDeviceType = new Dictionary<WelraNia.Bridge.DfuDevice.DfuDeviceType, FirmwareInfo>();

	private static Func<Task> preUpdateHandler;

	private static bool isInitialized = false;

	private static bool isRunning = false;

	internal static Func<Task> PreUpdateHandler
	{
		get
		{
			return FirmwareCatalog.preUpdateHandler;
		}
		set
		{
			FirmwareCatalog.preUpdateHandler = value;
		}
	}

	internal static bool IsInitialized
	{
		get
		{
			return FirmwareCatalog.isInitialized;
		}
		private set
		{
			FirmwareCatalog.isInitialized = value;
		}
	}

	internal static bool IsRunning
	{
		get
		{
			return FirmwareCatalog.isRunning;
		}
		private set
		{
			FirmwareCatalog.isRunning = value;
		}
	}

	internal static async Task<string> FetchHardwareListAsync(FirmwareInfo device, Func<float, Task> progressCallback)
	{
		bool succeeded = false;
		string fileName = h.bx.aym.Invoke();
		using (DfuSession session = (DfuSession)ju.bzm.Invoke(h.bb.aul.Invoke(device), fileName, h.ap.amu.Invoke(Module1.qg<double>(554569037))))
		{
			h.cj.bch.Invoke(session, new DfuSession.ProgressDelegate(async progress =>
			{
				// Both casts make this a float division, so progress 50 against a total of 200
				// gives 0.25 before scaling.
				float value = (float)progress / (float)h.bg.awm.Invoke(device) * Module1.qa<float>(1984272878);
				await progressCallback(value);
			}));
			try
			{
				// Session errors are swallowed; success is judged only by the check below, which
				// runs after the session is disposed.
				await p.aj.akx.Invoke(session);
			}
			catch
			{
			}
		}
		if (jv.bzn.Invoke(j.db.bhr.Invoke(fileName)) == h.bg.awm.Invoke(device))
		{
			succeeded = true;
		}
		if (!succeeded)
		{
			try
			{
				// A failed delete is ignored, and the caller still gets an empty string.
				h.bi.axi.Invoke(fileName);
			}
			catch
			{
			}
			fileName = string.Empty;
		}
		return fileName;
	}

	internal static FirmwareInfo GetFirmwareInfo(WelraNia.Bridge.DfuDevice.DfuDeviceType deviceType)
	{
		FirmwareInfo result;
		// Unknown device types yield null rather than throwing.
		if (!FirmwareCatalog.firmwareByDeviceType.TryGetValue(deviceType, out result))
		{
			return null;
		}
		return result;
	}
}
