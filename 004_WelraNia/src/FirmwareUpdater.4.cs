/*
 * Downloads a pipe-separated firmware list, parses each block between begin and end markers into a
 * firmware entry keyed by device type, and caches the valid ones in a shared static dictionary.
 * FetchFirmwareListAsync must finish before GetDeviceHandle can return anything.
 * DownloadFirmwareAsync then takes one of those entries, saves its image to a temporary file, and
 * reports progress as a percentage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WelraNia.Bridge.DfuDevice;

internal static class FirmwareUpdater
{
    private const string FirmwareListUrl = "https://www.firmware-vendor.example/firmwares/hardware_v4.txt";

    private const string EntryStartMarker = "[BEGIN]";

    private const string EntryEndMarker = "[END]";

    private static readonly Dictionary<DfuDeviceType, FirmwareEntry> FirmwareEntries = new Dictionary<DfuDeviceType, FirmwareEntry>();

    internal static Func<Task> FirmwareFetcher { get; set; }

    internal static bool IsDownloading { get; private set; }

    internal static bool IsInitialized { get; private set; }

    internal static async Task FetchFirmwareListAsync()
    {
        // Stops overlapping fetches, and stops refetching once a list has loaded; after a failed
        // fetch, a later call can retry.
        if (IsDownloading || IsInitialized)
            return;

        IsDownloading = true;

        string[] lines;
        using (var downloader = new FileDownloader(FirmwareListUrl, string.Empty, TimeSpan.FromSeconds(30)))
        {
            try
            {
                lines = (await downloader.DownloadStringAsync()).Split('|');
            }
            catch
            {
                IsInitialized = false;
                IsDownloading = false;
                return;
            }
        }

        if (lines.Length == 0)
        {
            IsInitialized = false;
            IsDownloading = false;
            return;
        }

        int start = -1;
        int end = -1;
        // A new begin marker discards any unmatched end seen earlier, so only an end that follows
        // a begin closes an entry.
        for (int i = 0; i < lines.Length; i++)
        {
            string line = lines[i].Trim();
            if (line == EntryStartMarker)
            {
                start = i;
                end = -1;
            }
            else if (line == EntryEndMarker)
            {
                end = i;
            }
            else
            {
                continue;
            }

            if (start == -1 || end == -1)
                continue;

            var entry = new FirmwareEntry(lines, start, end);
            if (entry.IsValid)
                FirmwareEntries[entry.DeviceType] = entry;

            start = -1;
            end = -1;
        }

        IsDownloading = false;
        // Counts as initialized only if at least one valid entry was parsed.
        IsInitialized = FirmwareEntries.Count != 0;

        // Runs even when nothing was parsed.
        if (FirmwareFetcher != null)
            await FirmwareFetcher();
    }

    internal static async Task<string> DownloadFirmwareAsync(FirmwareEntry entry, Func<float, Task> progress)
    {
        bool isComplete = false;
        string path = Path.GetTempFileName();

        using (var downloader = new FileDownloader(entry.Url, path, TimeSpan.FromSeconds(30)))
        {
            // Turns bytes received into a percentage, for example 512 of 2048 bytes reports 25.
            downloader.ProgressChanged += async size => await progress((float)size / (float)entry.Size * 100f);
            try
            {
                await downloader.DownloadFileAsync();
            }
            catch
            {
            }
        }

        // Download errors are ignored, so success is judged only by the file size matching the
        // entry's declared size.
        if (new FileInfo(path).Length == entry.Size)
            isComplete = true;

        if (!isComplete)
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

    internal static FirmwareEntry GetDeviceHandle(DfuDeviceType deviceType)
    {
        FirmwareEntry entry;
        // Returns null for unknown types and for every type before a fetch succeeds.
        if (!FirmwareEntries.TryGetValue(deviceType, out entry))
            return null;
        return entry;
    }
}
