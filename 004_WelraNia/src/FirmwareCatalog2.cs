/*
 * Downloads a text catalog, turns each block between a "<firmware>" line and a "</firmware>" line
 * into an entry, and stores it by device type in a shared dictionary. Initialize fills that
 * dictionary, so GetHandler returns null for every type until a load has finished. Firmware
 * downloads go to a temporary file with percentage progress, and the path is returned only when
 * the file's length equals the entry's expected size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WelraNia.Bridge;

internal static class FirmwareCatalog2
{
    private const string versionsUrl = "https://www.firmware-catalog.example/firmwares/hardware_v3.txt";

    /// <summary>
    /// Awaited at the end of every parse, even when no valid entry was found, so the callback
    /// should check IsReady.
    /// </summary>
    internal static Func<Task> PendingOperation { get; set; }
    internal static bool IsInitialized { get; private set; }
    internal static bool IsReady { get; private set; }

    /// <summary>
    /// A later entry for the same device type overwrites an earlier one.
    /// </summary>
    private static readonly Dictionary<DfuDevice.DfuDeviceType, FirmwareUpdateEntry> _hardwareModels = new Dictionary<DfuDevice.DfuDeviceType, FirmwareUpdateEntry>();

    internal static async Task<string> FlashFirmwareAsync(FirmwareUpdateEntry hardwareModel, Func<float, Task> onProgress)
    {
        bool downloaded = false;
        // The caller gets this temp path on success or an empty string on failure.
        string result = Path.GetTempFileName();

        using (var downloader = new FileDownloader(hardwareModel.DownloadUrl, result, TimeSpan.FromSeconds(60)))
        {
            downloader.ProgressChanged += async (bytesReceived) =>
            {
                // For example, 512 of 2048 bytes reports 25.
                await onProgress(((float)bytesReceived / (float)hardwareModel.FileSize) * 100f);
            };

            try
            {
                await downloader.DownloadFileAsync();
            }
            catch
            {
            }
        }

        // Download exceptions are swallowed, so this length check is the only success test, and a
        // partial file fails it.
        if (new FileInfo(result).Length == hardwareModel.FileSize)
        {
            downloaded = true;
        }

        if (!downloaded)
        {
            try
            {
                File.Delete(result);
            }
            catch
            {
            }

            result = string.Empty;
        }

        return result;
    }

    internal static async Task Initialize()
    {
        if (IsReady)
        {
            return;
        }

        if (IsInitialized)
        {
            return;
        }

        // Blocks overlapping loads while the download runs; each failure path clears it so a later
        // call can retry.
        IsInitialized = true;

        string[] lines;
        using (var downloader = new FileDownloader(versionsUrl, string.Empty, TimeSpan.FromSeconds(30)))
        {
            try
            {
                string text = await downloader.DownloadStringAsync();
                lines = text.Split(new char[] { '\n' });
            }
            catch
            {
                IsReady = false;
                IsInitialized = false;
                return;
            }
        }

        if (lines.Length == 0)
        {
            IsReady = false;
            IsInitialized = false;
            return;
        }

        int start = -1;
        int end = -1;
        for (int line = 0; line < lines.Length; line++)
        {
            // The text is split only on '\n', so Trim also strips any trailing '\r' before the tag
            // comparison.
            string text = lines[line].Trim();
            if (text == "<firmware>")
            {
                // A second opening tag before a close restarts the block, and a closing tag with
                // no open block is skipped.
                start = line;
                end = -1;
            }
            else if (text == "</firmware>")
            {
                end = line;
                if (start != -1)
                {
                    // Passes the whole line array with both tag indexes, and entries that fail
                    // IsValid are dropped.
                    var model = (FirmwareUpdateEntry)Models.Deserialize(lines, start, end);
                    if (model.IsValid)
                    {
                        _hardwareModels[model.DeviceType] = model;
                    }

                    start = -1;
                }

                end = -1;
            }
        }

        IsInitialized = false;
        IsReady = _hardwareModels.Count != 0;

        if (PendingOperation != null)
        {
            await PendingOperation();
        }
    }

    internal static FirmwareUpdateEntry GetHandler(DfuDevice.DfuDeviceType deviceType)
    {
        if (!_hardwareModels.TryGetValue(deviceType, out FirmwareUpdateEntry hardwareModel))
        {
            return null;
        }

        return hardwareModel;
    }
}
