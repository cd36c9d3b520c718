/*
 * Downloads a text list of firmware entries, turns each block between begin and end marker lines
 * into a record cached by device type, and then lets callers look up a record and download its
 * firmware to a temporary file checked against the record's size. InitializeAsync must run first,
 * because GetDeviceSession only reads the dictionary that it fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WelraNia.Bridge.DfuDevice;

internal static class FirmwareLoader
{
    const string RemoteUrl = "https://updates.example/firmwares/hardware_v4.txt";
    static readonly Dictionary<DfuDeviceType, FirmwareRecord> CachedDevices = new Dictionary<DfuDeviceType, FirmwareRecord>();

    internal static Func<Task> StartupHook { get; set; }
    internal static bool IsInitialized { get; private set; } = false;
    internal static bool IsLoaded { get; private set; } = false;

    internal static async Task InitializeAsync()
    {
        // Returns at once if a load already succeeded or one is still running; IsInitialized marks
        // a run in progress and is cleared on each exit path below.
        if (IsInitialized || IsLoaded)
            return;

        IsInitialized = true;

        string[] lines;

        using (DownloadClient client = new DownloadClient(RemoteUrl, string.Empty, TimeSpan.FromSeconds(30)))
        {
            try
            {
                string response = await client.DownloadStringAsync();
                lines = response.Split('\n');
            }
            catch
            {
                IsLoaded = false;
                IsInitialized = false;
                return;
            }
        }

        if (lines.Length == 0)
        {
            IsLoaded = false;
            IsInitialized = false;
            return;
        }

        int firstLine = -1;
        int lastLine = -1;

        for (int i = 0; i < lines.Length; ++i)
        {
            string line = lines[i].Trim();

            if (line == "REMOTE_FIRMWARE_BEGIN")
            {
                firstLine = i;
                lastLine = -1;
            }
            else if (line == "REMOTE_FIRMWARE_END")
            {
                lastLine = i;

                if (firstLine != -1 && lastLine != -1)
                {
                    FirmwareRecord record = new FirmwareRecord(lines, firstLine, lastLine);

                    if (record.IsValid)
                        CachedDevices[record.DeviceType] = record;

                    firstLine = -1;
                    lastLine = -1;
                }
            }
        }

        // Loaded only when at least one valid record was cached.
        IsLoaded = CachedDevices.Count != 0;

        if (StartupHook != null)
            await StartupHook();

        IsInitialized = false;
    }

    internal static async Task<string> DownloadFirmwareAsync(FirmwareRecord record, Func<float, Task> progressChanged)
    {
        bool verified = false;
        string localFile = Path.GetTempFileName();

        using (DownloadClient client = new DownloadClient(record.Url, localFile, TimeSpan.FromSeconds(30)))
        {
            client.ProgressChanged += new DownloadClient.ProgressHandler(async (long bytesReceived) =>
            {
                // Reports percent of the expected size, e.g. 512 of 2048 bytes gives 25.
                await progressChanged((float)bytesReceived / (float)record.Size * 100.0f);
            });

            try
            {
                await client.DownloadAsync();
            }
            catch
            {
            }
        }

        // Download errors are swallowed above, so a short or missing download is caught here by
        // size, deleted, and reported as an empty string.
        if (new FileInfo(localFile).Length == record.Size)
            verified = true;

        if (!verified)
        {
            try
            {
                File.Delete(localFile);
            }
            catch
            {
            }

            localFile = string.Empty;
        }

        return localFile;
    }

    internal static FirmwareRecord GetDeviceSession(DfuDeviceType deviceType)
    {
        // Returns null when no record was cached for that device type.
        if (!CachedDevices.TryGetValue(deviceType, out FirmwareRecord device))
            return null;

        return device;
    }
}
