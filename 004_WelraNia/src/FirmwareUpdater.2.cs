/*
 * Fetches a text catalog of firmware entries, parses it into one record per device type, and
 * downloads a chosen firmware image to a temporary file. LoadCatalogAsync fills the static
 * Firmwares dictionary that FindFirmware reads, so lookups return null until a load has succeeded.
 * DownloadFirmwareAsync takes such a record and reports percentage progress through the caller's
 * callback. IsLoading and IsInitialized are shared flags that stop repeated loads.
 */
using WelraNia.Bridge;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using static WelraNia.Bridge.DFUDevice;

internal static class FirmwareUpdater
{
    private const string FIRMWARE_INDEX_URL = "https://firmware.example/firmwares/hardware_v4.txt";

    private static readonly Dictionary<DFUDeviceType, FirmwareInfo> Firmwares =
        new Dictionary<DFUDeviceType, FirmwareInfo>();

    /// <summary>
    /// Optional hook awaited after parsing and before the flags are updated; skipped when null.
    /// </summary>
    internal static Func<Task> DelayProvider { get; set; }

    internal static bool IsInitialized { get; private set; } = false;

    internal static bool IsLoading { get; private set; } = false;

    internal static async Task<bool> LoadCatalogAsync()
    {
        // A second caller gets true at once, even while the first load is still filling the
        // dictionary.
        if (IsInitialized || IsLoading)
            return true;

        IsLoading = true;

        string[] firmwareLines;
        using (FileDownloader downloader = new FileDownloader(FIRMWARE_INDEX_URL, string.Empty, TimeSpan.FromSeconds(30)))
        {
            try
            {
                string firmwareUpdateList = await downloader.DownloadStringAsync();
                // Splits on newline only; any trailing carriage return is removed by the per-line
                // Trim below.
                firmwareLines = firmwareUpdateList.Split(new char[] { '\n' });
            }
            catch (Exception)
            {
                // Resetting both flags on a download failure lets a later call retry.
                IsInitialized = false;
                IsLoading = false;
                return false;
            }
        }

        if (firmwareLines.Length == 0)
        {
            IsInitialized = false;
            IsLoading = false;
            return false;
        }

        int startIndex = -1;
        int endIndex = -1;
        for (int i = 0; i < firmwareLines.Length; i++)
        {
            string line = firmwareLines[i].Trim();
            if (line == "")
            {
                startIndex = i;
                endIndex = -1;
            }
            else if (line == "")
            {
                endIndex = i;
                if (startIndex != -1 && endIndex != -1)
                {
                    FirmwareInfo newFirmware = FirmwareInfo.CreateFromLines(firmwareLines, startIndex, endIndex);
                    if (newFirmware.IsValid)
                    {
                        // Only valid entries are stored, keyed by device type, so a later entry
                        // for the same type replaces an earlier one.
                        Firmwares[newFirmware.DeviceType] = newFirmware;
                    }
                }
                startIndex = -1;
                endIndex = -1;
            }
        }

        if (DelayProvider != null)
            await DelayProvider();

        // Returns true even when no entry parsed, but IsInitialized then stays false, so the next
        // call loads again.
        IsInitialized = Firmwares.Count != 0;
        IsLoading = false;
        return true;
    }

    internal static async Task<string> DownloadFirmwareAsync(FirmwareInfo firmwareInfo, Func<float, Task> onProgress)
    {
        bool success = false;
        // GetTempFileName creates an empty file, so the length check below has a file to read even
        // if the download never wrote to it.
        string targetFirmwarePath = Path.GetTempFileName();

        using (FileDownloader downloader = new FileDownloader(firmwareInfo.Url, targetFirmwarePath, TimeSpan.FromSeconds(300)))
        {
            downloader.ProgressChanged += async bytesTransmited =>
            {
                // For example, 512 of 2048 bytes gives 25.
                float progress = (float)bytesTransmited / (float)firmwareInfo.FileSize * 100f;
                await onProgress(progress);
            };

            try
            {
                // Exceptions are swallowed here; success is judged only by the resulting file
                // size.
                await downloader.DownloadFileAsync();
            }
            catch
            {
            }
        }

        if (new FileInfo(targetFirmwarePath).Length == firmwareInfo.FileSize)
            success = true;

        if (!success)
        {
            try
            {
                File.Delete(targetFirmwarePath);
            }
            catch
            {
            }
            // An empty path tells the caller the download failed.
            targetFirmwarePath = string.Empty;
        }

        return targetFirmwarePath;
    }

    internal static FirmwareInfo FindFirmware(DFUDeviceType deviceType)
    {
        if (Firmwares.TryGetValue(deviceType, out FirmwareInfo firmwareInfo))
            return firmwareInfo;
        return null;
    }

}
