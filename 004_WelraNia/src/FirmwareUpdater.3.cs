using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using DfuDeviceType = WelraNia.Bridge.DfuDevice.DfuDeviceType;

internal static class FirmwareUpdater
{
    private const string HardwareVersionEndpoint = "https://www.device-vendor.example/firmwares/hardware_v4.txt";
    private const string BlockStartMarker = "#!";
    private const string BlockEndMarker = "##";
    private static readonly Dictionary<DfuDeviceType, DfuUpdateRequest> UpdateRequestPerDfuDevice;

    internal static Func<Task> PreUpdateHook { get; set; }

    internal static bool IsReady { get; private set; }

    internal static bool IsBusy { get; private set; }

    static FirmwareUpdater()
    {
        UpdateRequestPerDfuDevice = new Dictionary<DfuDeviceType, DfuUpdateRequest>();
        IsReady = false;
        IsBusy = false;
    }

    internal static async Task RefreshDevicesAsync()
    {
        if (IsBusy)
        {
            return;
        }

        if (IsReady)
        {
            return;
        }

        IsBusy = true;

        string[] entries;
        using (var downloader = new FileDownloader(HardwareVersionEndpoint, string.Empty, TimeSpan.FromSeconds(10)))
        {
            try
            {
                var hwInfo = await downloader.DownloadStringAsync();
                entries = hwInfo.Split('\r');
            }
            catch
            {
                IsReady = false;
                IsBusy = false;
                return;
            }
        }

        if (entries.Length == 0)
        {
            IsReady = false;
            IsBusy = false;
            return;
        }

        // Parse every block of the list into one update request.
        var blockStart = -1;
        var blockEnd = -1;

        for (var index = 0; index < entries.Length; index++)
        {
            var entry = entries[index].Trim();

            if (entry == BlockStartMarker)
            {
                blockStart = index;
                blockEnd = -1;
            }
            else if (entry == BlockEndMarker)
            {
                if (blockStart == -1)
                {
                    continue;
                }

                if (blockEnd == -1)
                {
                    blockEnd = index;
                }

                var request = new DfuUpdateRequest(entries, blockStart, blockEnd);
                if (request.IsValid)
                {
                    UpdateRequestPerDfuDevice[request.DeviceType] = request;
                }

                blockStart = -1;
                blockEnd = -1;
            }
        }

        IsBusy = false;
        IsReady = UpdateRequestPerDfuDevice.Count != 0;

        if (PreUpdateHook != null)
        {
            await PreUpdateHook();
        }
    }

    internal static async Task<string> DownloadFirmwareAsync(DfuUpdateRequest handle, Func<float, Task> progressCallback)
    {
        var context = new TransferContext
        {
            Handle = handle,
            ProgressCallback = progressCallback
        };
        var downloaded = false;
        var filePath = Path.GetTempFileName();

        using (var downloader = new FileDownloader(handle.DownloadUrl, filePath, TimeSpan.FromSeconds(120)))
        {
            downloader.ProgressChanged += new FileDownloader.DownloadProgressCallback(context.ReportProgress);

            try
            {
                await downloader.DownloadFileAsync();
            }
            catch
            {
                // the size check below decides whether the download is usable
            }
        }

        if (new FileInfo(filePath).Length == handle.FileSize)
        {
            downloaded = true;
        }

        if (!downloaded)
        {
            try
            {
                File.Delete(filePath);
            }
            catch
            {
            }

            filePath = string.Empty;
        }

        return filePath;
    }

    internal static DfuUpdateRequest GetDeviceHandle(DfuDeviceType type)
    {
        if (!UpdateRequestPerDfuDevice.TryGetValue(type, out var request))
        {
            return null;
        }

        return request;
    }

    private sealed class TransferContext
    {
        public DfuUpdateRequest Handle;
        public Func<float, Task> ProgressCallback;

        internal async void ReportProgress(long bytesReceived)
        {
            var progress = (float)bytesReceived / (float)Handle.FileSize * 100f;
            await ProgressCallback(progress);
        }
    }
}
