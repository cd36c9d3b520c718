/*
 * Downloads a text list of firmware releases, parses each BEGIN/END block into a FirmwareInfo, and
 * keeps the valid ones keyed by DFU device type for lookup. It also downloads a chosen image to a
 * temp file. Fetch succeeds at most once: a call made while fetching or after a success returns at
 * once, while a failure leaves both flags clear so Fetch can be retried. OnFetched runs after
 * parsing whether or not any entry was kept, but not when the download itself fails.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Collections.Generic;
using WelraNia.Bridge;
namespace WelraNia.Network
{
    internal static class FirmwareFetcher
    {
        private const string FIRMWARE_LIST_URL = "https://www.firmware-updates.example/firmwares/hardware_v3.txt";
        /// <summary>
        /// The list's address: the environment variable WELRANIA_FIRMWARE_LIST_URL when set, else
        /// the program's own address.
        /// </summary>
        internal static string FirmwareListUrl => Environment.GetEnvironmentVariable("WELRANIA_FIRMWARE_LIST_URL") ?? FirmwareFetcher.FIRMWARE_LIST_URL;
        /// <summary>
        /// Shared cache filled by Fetch; a later block for the same type replaces an earlier one.
        /// </summary>
        private static readonly Dictionary<Bridge.DfuDevice.DfuDeviceType, FirmwareInfo> m_FirmwareByDfuType = new Dictionary<Bridge.DfuDevice.DfuDeviceType, FirmwareInfo>();
        internal static bool Fetching { get; private set; } = false;
        internal static bool FetchSuccess { get; private set; } = false;
        internal static Func<Task>? OnFetched { get; set; }
        internal static async Task Fetch()
        {
            if (FirmwareFetcher.Fetching || FirmwareFetcher.FetchSuccess)
                return;
            FirmwareFetcher.Fetching = true;
            string[] lines;
            using (FileDownloader downloader = new FileDownloader(FirmwareFetcher.FirmwareListUrl, string.Empty, TimeSpan.FromSeconds(20)))
            {
                try
                {
                    string content = await downloader.StartGet();
                    // Lines may keep a trailing '\r' from CRLF text, so each one is trimmed before
                    // matching.
                    lines = content.Split('\n');
                }
                catch
                {
                    FirmwareFetcher.FetchSuccess = false;
                    FirmwareFetcher.Fetching = false;
                    return;
                }
            }
            if (lines.Length == 0)
            {
                FirmwareFetcher.FetchSuccess = false;
                FirmwareFetcher.Fetching = false;
                return;
            }
            int beginIdx = -1;
            int endIdx = -1;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                // A new BEGIN discards any unfinished block, so only the last BEGIN before an END
                // counts. An END with no BEGIN is skipped.
                if (line == "FIRMWARE_RELEASE_INFORMATION_BEGIN")
                {
                    beginIdx = i;
                    endIdx = -1;
                    continue;
                }
                if (line == "FIRMWARE_RELEASE_INFORMATION_END")
                {
                    endIdx = i;
                    if (beginIdx != -1 && endIdx != -1)
                    {
                        // The whole line array is passed with the two marker indexes, and
                        // FirmwareInfo reads only the lines between them.
                        FirmwareInfo info = new FirmwareInfo(lines, beginIdx, endIdx);
                        if (info.Valid())
                        {
                            FirmwareFetcher.m_FirmwareByDfuType[info.DfuType] = info;
                        }
                    }
                    beginIdx = -1;
                    endIdx = -1;
                    continue;
                }
            }
            FirmwareFetcher.Fetching = false;
            FirmwareFetcher.FetchSuccess = FirmwareFetcher.m_FirmwareByDfuType.Count != 0;
            if (FirmwareFetcher.OnFetched != null)
                await FirmwareFetcher.OnFetched();
        }
        /// <summary>
        /// Returns the temp file path when the downloaded length equals info.Size; otherwise it
        /// deletes the file and returns an empty string. Download errors are swallowed, and success
        /// is judged only by that length.
        /// </summary>
        internal static async Task<string> Download(FirmwareInfo info, Func<float, Task> progressCallback)
        {
            bool success = false;
            string tempFile = Path.GetTempFileName();
            using (FileDownloader downloader = new FileDownloader(info.Url, tempFile, TimeSpan.FromSeconds(10)))
            {
                // Progress is downloaded / Size * 100; for example, 500,000 of 2,000,000 bytes
                // gives 25.0. The event delegate returns void, so the downloader does not wait for
                // progressCallback.
                downloader.ProgressChanged +=
                    async (downloaded) =>
                    {
                        float percent = ((float)downloaded / (float)info.Size) * 100.0f;
                        await progressCallback(percent);
                    };
                try
                {
                    await downloader.StartDownload();
                }
                catch { }
            }
            if (new FileInfo(tempFile).Length == info.Size)
                success = true;
            if (success == false)
            {
                try
                {
                    File.Delete(tempFile);
                }
                catch { }
                tempFile = string.Empty;
            }
            return tempFile;
        }
        internal static FirmwareInfo? GetFirmwareByDfuType(Bridge.DfuDevice.DfuDeviceType dfuType)
        {
            if (FirmwareFetcher.m_FirmwareByDfuType.TryGetValue(dfuType, out FirmwareInfo? info))
                return info;
            return null;
        }
    }
}
