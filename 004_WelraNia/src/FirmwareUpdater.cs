/*
 * Fetches a remote text list of firmware, cuts it into blocks between start and end marker lines,
 * and stores each valid block in a static dictionary keyed by device type. GetFirmwareForDevice
 * reads that dictionary, so it returns null until CheckForUpdatesAsync has filled it.
 * DownloadFirmwareAsync fetches one firmware file, reports progress against the descriptor's
 * total, and keeps the file only if the value measured from it matches that total.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelraNia.Bridge.DFUDevice;

internal static class FirmwareUpdater
{
    private const string FirmwareListUrl = "https://www.firmware-host.example/firmwares/hardware_v4.txt";

    private static readonly Dictionary<DFUDeviceType, FirmwareDescriptor> _firmwares = new Dictionary<DFUDeviceType, FirmwareDescriptor>();

    internal static Func<Task> Callback { get; set; }

    internal static bool IsDownloadPending { get; private set; }

    internal static bool IsUpdatePending { get; private set; }

    internal static async Task<bool> CheckForUpdatesAsync()
    {
        if (!Codes.Group10.Item03.Invoke())
        {
            return false;
        }
        if (Codes.Group10.Item02.Invoke())
        {
            return true;
        }
        // This flag is set before the download and cleared on each return path below.
        Flags.Group70.Item02.Invoke(true);
        string[] lines;
        FileDownloader downloader = (FileDownloader)Gauge.Secondary.Invoke(Module1.rx<string>(1201524548), string.Empty, Pedal2.Yóüóm.Invoke(Module1.rx<double>(-945959084)));
        try
        {
            try
            {
                // The downloaded text is split on a single separator character, and any download
                // error ends the check as a failure.
                lines = Tray.cio(await Dial.Trim.Invoke(downloader), new char[1] { (char)Module1.rn<int>(-925961826) });
            }
            catch (Exception)
            {
                Flags.Group70.Item03.Invoke(false);
                Flags.Group70.Item02.Invoke(false);
                return false;
            }
        }
        finally
        {
            if (downloader != null)
            {
                // The downloader is handed to this step in the finally block, so it runs whether
                // or not the download threw.
                Flags.Group66.Item07.Invoke(downloader);
            }
        }
        if (lines.Length == 0)
        {
            Flags.Group70.Item03.Invoke(false);
            Flags.Group70.Item02.Invoke(false);
            return false;
        }
        int start = -1;
        int end = -1;
        // A start marker opens a block and discards any unfinished one, and an end marker counts
        // only after a start. For lines [a, start, b, end], the block spans indices 1 to 3. An end
        // marker with no start before it is ignored.
        for (int i = 0; i < lines.Length; i++)
        {
            string line = Flags.Group77.Item01.Invoke(lines[i]);
            if (Flags.Group64.SerialsEqual.Invoke(line, Module1.rx<string>(1201524576)))
            {
                start = i;
                end = -1;
            }
            else if (start != -1 && Flags.Group64.SerialsEqual.Invoke(line, Module1.rr<string>(-530581863)))
            {
                end = i;
            }
            if (end != -1)
            {
                FirmwareDescriptor firmware = (FirmwareDescriptor)Drum.Barrel.Invoke(lines, start, end);
                if (Codes.Group43.PÉÌaA.Invoke(firmware))
                {
                    // Add throws if a second valid block maps to a device type that is already
                    // stored.
                    _firmwares.Add(Sequencer.Step2.Invoke(firmware), firmware);
                }
                start = -1;
                end = -1;
            }
        }
        Flags.Group70.Item02.Invoke(false);
        // This flag records whether at least one firmware entry was stored.
        Flags.Group70.Item03.Invoke(_firmwares.Count != 0);
        if (Tiller.Sprocket.Invoke() != null)
        {
            await Tiller.Sprocket.Invoke().Invoke();
        }
        return true;
    }

    internal static async Task<string> DownloadFirmwareAsync(FirmwareDescriptor device, Func<float, Task> progress)
    {
        bool isValid = false;
        string destinationFile = Flags.Group78.Gõë9ô.Invoke();
        FileDownloader downloader = (FileDownloader)Gauge.Secondary.Invoke(Flags.Group77.FirmwareUrl.Invoke(device), destinationFile, Pedal2.Yóüóm.Invoke(Module1.rl<double>(2022723410)));
        try
        {
            Flags.Holder11.Member17.Invoke(downloader, new FileDownloader.ProgressHandler(async (long received) =>
            {
                // The received byte count is divided by the descriptor's total and then scaled
                // before being reported.
                float percent = (float)received / (float)Flags.Holder12.Member06.Invoke(device) * Module1.sb<float>(-418125086);
                await progress.Invoke(percent);
            }));
            try
            {
                // Download errors are swallowed here, and the size check below decides the
                // outcome.
                await Registry.SlotTable.api.Invoke(downloader);
            }
            catch
            {
            }
        }
        finally
        {
            if (downloader != null)
            {
                Flags.Group66.Item07.Invoke(downloader);
            }
        }
        // The download counts as valid only if the value taken from the file equals the same
        // descriptor total used for progress.
        if (Mast.Spar.Invoke(Codes.Group09.Item09.Invoke(destinationFile)) == Flags.Holder12.Member06.Invoke(device))
        {
            isValid = true;
        }
        if (!isValid)
        {
            try
            {
                Flags.Group74.Item04.Invoke(destinationFile);
            }
            catch
            {
            }
            // An empty string tells the caller that the download failed, and the partial file has
            // already been deleted on a best-effort basis.
            destinationFile = string.Empty;
        }
        return destinationFile;
    }

    internal static FirmwareDescriptor GetFirmwareForDevice(DFUDeviceType deviceType)
    {
        if (!_firmwares.TryGetValue(deviceType, out var value))
        {
            return null;
        }
        return value;
    }
}
