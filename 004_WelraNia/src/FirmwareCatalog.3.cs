/*
 * Downloads a text catalog once and splits it into lines. Each start and end marker pair becomes a
 * DfuCommandOptions entry keyed by device type, and a later valid entry for the same type replaces
 * an earlier one. GetFirmware returns null until LoadCatalogAsync has stored entries.
 * DownloadFirmwareAsync saves a firmware image to a temporary file, reports progress through a
 * per-call DownloadContext, and returns the path only when the file size matches the expected
 * size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WelraNia.Bridge.DfuDevice;

internal static class FirmwareCatalog
{
    private const string CatalogUrl = "https://firmware.example/firmwares/hardware_v4.txt";

    /// <summary>
    /// Filled by LoadCatalogAsync and read by GetFirmware; only entries whose options report
    /// IsValid are stored.
    /// </summary>
    private static readonly Dictionary<DfuDeviceType, DfuCommandOptions> _catalog;

    /// <summary>
    /// Awaited at the end of a load that got past the download and the empty check, whether or not
    /// any entries were kept.
    /// </summary>
    private static Func<Task> _catalogLoader;

    private static bool _isLoaded;

    private static bool _isLoading;

    internal static Func<Task> CatalogLoader
    {
        get { return _catalogLoader; }
        set { _catalogLoader = value; }
    }

    internal static bool IsLoaded
    {
        get { return _isLoaded; }
        private set { _isLoaded = value; }
    }

    internal static bool IsLoading
    {
        get { return _isLoading; }
        private set { _isLoading = value; }
    }

    internal static async Task LoadCatalogAsync()
    {
        if (IsLoaded || IsLoading)
        {
            return;
        }

        IsLoading = true;

        string[] lines;
        using (FileDownloader downloader = new FileDownloader(CatalogUrl, string.Empty, TimeSpan.FromSeconds(Module1.rh<double>(-1603309305))))
        {
            try
            {
                string content = await downloader.DownloadStringAsync();
                lines = content.Split(new char[] { (char)Module1.rj<int>(-1304441683) });
            }
            catch
            {
                // Both flags are reset on any download failure, so a later call can try again.
                IsLoaded = false;
                IsLoading = false;
                return;
            }
        }

        if (lines.Length == 0)
        {
            IsLoading = false;
            IsLoaded = false;
            return;
        }

        int start = -1;
        int end = -1;
        for (int i = 0; i < lines.Length; i++)
        {
            string line = lines[i].Trim();
            if (line == Module1.rh<string>(1617916169))
            {
                start = i;
            }
            else if (line == Module1.rr<string>(-1432935607))
            {
                end = i;
            }

            if (start != -1 && end != -1)
            {
                DfuCommandOptions options = new DfuCommandOptions(lines, start, end);
                if (options.IsValid)
                {
                    _catalog[options.DeviceType] = options;
                }
                start = -1;
                end = -1;
            }
        }

        IsLoading = false;
        // A load counts as done only if at least one valid entry exists; otherwise the next call
        // downloads again.
        IsLoaded = _catalog.Count != 0;

        if (CatalogLoader != null)
        {
            await CatalogLoader();
        }
    }

    internal static async Task<string> DownloadFirmwareAsync(DfuCommandOptions device, Func<float, Task> progressCallback)
    {
        DownloadContext context = new DownloadContext();
        context.Device = device;
        context.ProgressCallback = progressCallback;

        bool succeeded = false;
        // Download errors are swallowed below, so the size check alone decides whether the file is
        // kept.
        string filePath = Path.GetTempFileName();

        using (FileDownloader downloader = new FileDownloader(context.Device.Url, filePath, TimeSpan.FromSeconds(Module1.rf<double>(-1762965980))))
        {
            downloader.ProgressChanged += new FileDownloader.ProgressHandler(context.ReportProgress);
            try
            {
                await downloader.DownloadAsync();
            }
            catch
            {
            }
        }

        // For example, an expected Size of 1048576 with 524288 bytes on disk fails this check, so
        // the file is deleted.
        if (new FileInfo(filePath).Length == context.Device.Size)
        {
            succeeded = true;
        }

        if (!succeeded)
        {
            try
            {
                File.Delete(filePath);
            }
            catch
            {
            }
            // An empty path tells the caller the download failed.
            filePath = string.Empty;
        }

        return filePath;
    }

    internal static DfuCommandOptions GetFirmware(DfuDeviceType deviceType)
    {
        DfuCommandOptions options;
        // Returns null for an unknown type, and for every type before a successful load.
        if (!_catalog.TryGetValue(deviceType, out options))
        {
            return null;
        }
        return options;
    }

    static FirmwareCatalog()
    {
        _catalog = new Dictionary<DfuDeviceType, DfuCommandOptions>();
        _isLoaded = false;
        _isLoading = false;
    }

    private sealed class DownloadContext
    {
        public DfuCommandOptions Device;

        public Func<float, Task> ProgressCallback;

        /// <summary>
        /// Progress is bytes divided by Device.Size, scaled by a factor from Module1. As an async
        /// void handler, each event starts the callback without the downloader waiting for it.
        /// </summary>
        internal async void ReportProgress(long bytes)
        {
            float progress = (float)bytes / (float)Device.Size * Module1.rd<float>(965422490);
            await ProgressCallback(progress);
        }
    }
}
