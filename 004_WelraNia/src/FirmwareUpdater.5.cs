/*
 * Downloads a remote text listing, splits it into lines and parses marked blocks into firmware
 * entries stored per device type in a static dictionary. RefreshDevicesAsync uses two flags to
 * skip reloading while a run is active or after entries have loaded, then awaits an optional
 * reconnect callback. FetchFirmwareAsync downloads one entry to a temp file with percent progress
 * and returns the path only when the size matches. GetDeviceHandle reads the stored entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Helper;
using DfuCommunicator;

internal static class FirmwareUpdater {
    private const string FIRMWARE_V3_URL = "https://downloads.example/firmwares/hardware_v3.txt";

    /// <summary>
    /// Filled by RefreshDevicesAsync; Dictionary.Add throws if a device type appears twice.
    /// </summary>
    private static readonly Dictionary<DfuDevice.DfuDeviceType, FirmwareEntry> Files = new Dictionary<DfuDevice.DfuDeviceType, FirmwareEntry>();

    /// <summary>
    /// Awaited after parsing, while IsInitialized is still true.
    /// </summary>
    internal static Func<Task> ReconnectAction { get; set; }

    internal static bool IsInitialized { get; private set; } = false;
    internal static bool IsFirmwareLoaded { get; private set; } = false;

    internal static async Task RefreshDevicesAsync() {
        if (IsInitialized) {
            return;
        }

        if (IsFirmwareLoaded) {
            return;
        }

        // Serves as a busy flag so overlapping calls return early until it is reset.
        IsInitialized = true;

        string[] lines;
        using (DownloadSession session = new DownloadSession(FIRMWARE_V3_URL, string.Empty, TimeSpan.FromSeconds(30))) {
            try {
                string raw = await session.DownloadStringAsync();
                lines = raw.Split('\n');
            } catch {
                // Clearing both flags lets a later call retry the download.
                IsFirmwareLoaded = false;
                IsInitialized = false;
                return;
            }
        }

        if (lines.Length == 0) {
            IsFirmwareLoaded = false;
            IsInitialized = false;
            return;
        }

        int startIndex = -1;
        int endIndex = -1;
        for (int i = 0; i < lines.Length; i++) {
            string line = lines[i].Trim();
            if (line == "") {
                startIndex = i;
                endIndex = -1;
            } else if (line == "") {
                endIndex = i;
                if (startIndex != -1 && endIndex != -1) {
                    FirmwareEntry devicefile = (FirmwareEntry)DfuDevice.ReadFile(lines, startIndex, endIndex);
                    if (DfuFileToDfuDevice.IsSupported(devicefile)) {
                        Files.Add(DfuFileToDfuDevice.Convert(devicefile), devicefile);
                    }
                }

                startIndex = -1;
                endIndex = -1;
            }
        }

        // Counts as loaded only when at least one supported block was added.
        IsFirmwareLoaded = Files.Count != 0;

        if (ReconnectAction != null) {
            await ReconnectAction();
        }

        IsInitialized = false;
    }

    internal static async Task<string> FetchFirmwareAsync(FirmwareEntry remoteFile, Func<float, Task> onProgress) {
        async void reportProgress(long value) {
            // Converts bytes received into a percentage of the expected size, e.g. 512 of 2048
            // bytes reports 25.
            await onProgress((float)value / (float)DirectoryHelper.FileGetSize(remoteFile) * 100);
        }

        bool downloaded = false;
        string tempFileName = DirectoryHelper.GetTempFileName();
        using (DownloadSession session = new DownloadSession(remoteFile.Url, tempFileName, TimeSpan.FromSeconds(30))) {
            session.ProgressChanged += reportProgress;
            try {
                await session.DownloadFileAsync();
            } catch {
            }
        }

        // Download errors are swallowed above, so this length comparison alone decides success and
        // a partial file counts as failure.
        if (new FileInfo(tempFileName).Length == DirectoryHelper.FileGetSize(remoteFile)) {
            downloaded = true;
        }

        if (!downloaded) {
            try {
                DirectoryHelper.FileDeleteIfExists(tempFileName);
            } catch {
            }

            // An empty string tells the caller no usable file exists.
            tempFileName = string.Empty;
        }

        return tempFileName;
    }

    internal static FirmwareEntry GetDeviceHandle(DfuDevice.DfuDeviceType type) {
        // Returns null for a type with no entry, including before any load.
        return Files.TryGetValue(type, out FirmwareEntry value) ? value : null;
    }
}
