/*
 * Downloads a plain-text firmware listing and reads a device identifier, version, friendly name
 * and trailing notes from fixed line positions. It hands these to the SendCommand callback only
 * when that version is newer than the selected device's installed firmware. A download or
 * version-parsing failure, a listing shorter than six lines, or a missing field ends the check
 * silently. The callback is held in a static field, so it must be assigned before
 * CheckForUpdatesAsync runs for a result to be delivered.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WelraNia.Bridge;

internal class FirmwareDownloader {
    private const string ProgramsFile = "https://downloads.example/firmwares/program.txt";
    private static Func<string, string, string, string, Task> OnFirmwareFound;
    internal static Func<string, string, string, string, Task> SendCommand {
        get => OnFirmwareFound;
        set => OnFirmwareFound = value;
    }

    internal static async Task CheckForUpdatesAsync() {
        string[] availableFirmwareForDevice;
        // The download gets a five-second timeout, and any exception while reading it abandons the
        // check.
        using (var availableHttp = new FileDownloader(ProgramsFile, string.Empty, TimeSpan.FromSeconds(5))) {
            try {
                availableFirmwareForDevice =
                    (await availableHttp.ReadContentAsStringAsync()).Split(new[] { '\n' },
                        StringSplitOptions.RemoveEmptyEntries);
            }
            catch {
                return;
            }
        }

        var deviceIdToUse = string.Empty;
        var deviceVersionToUse = string.Empty;
        var firmwareFriendlyNameToUse = string.Empty;
        var extraTextToUse = string.Empty;

        if (availableFirmwareForDevice.Length == 0) return;
        if (availableFirmwareForDevice.Length < 6) return;
        if (!availableFirmwareForDevice.First().StartsWith("#BEGIN") &&
            !availableFirmwareForDevice.Last().StartsWith("#END"))
            return;

        for (var iDevice = 1; iDevice < availableFirmwareForDevice.Length - 1; iDevice++) {
            var csvInfo = availableFirmwareForDevice[iDevice].Trim();
            switch (iDevice) {
                case 1:
                    deviceIdToUse = csvInfo;
                    break;
                case 2:
                    deviceVersionToUse = csvInfo;
                    break;
                case 3:
                    firmwareFriendlyNameToUse = csvInfo;
                    break;
                default:
                    extraTextToUse = string.Concat(extraTextToUse, " ", csvInfo, "\n");
                    break;
            }
        }

        if (string.IsNullOrEmpty(deviceIdToUse) || string.IsNullOrEmpty(deviceVersionToUse) ||
            string.IsNullOrEmpty(firmwareFriendlyNameToUse) || string.IsNullOrEmpty(extraTextToUse)) return;

        FirmwareVersionInfo deviceFirmwareVersion = null;
        FirmwareVersionInfo installedFirmwareVersion = null;
        try {
            // The installed version comes from the currently selected device. Any exception while
            // reaching or parsing either version returns without notifying.
            deviceFirmwareVersion = (FirmwareVersionInfo)FirmwareVersionInfo.Parse(deviceVersionToUse);

            installedFirmwareVersion = (FirmwareVersionInfo)FirmwareVersionInfo.Parse(
                DeviceManager.Instance.SelectedDevice.DeviceInfo.FirmwareVersion);
        }
        catch {
            return;
        }

        if (!FirmwareVersionInfo.IsNewerVersion(installedFirmwareVersion, deviceFirmwareVersion)) return;

        if (SendCommand != null) {
            await SendCommand(deviceIdToUse, deviceVersionToUse,
                firmwareFriendlyNameToUse, extraTextToUse);
        }
    }
    public FirmwareDownloader() { }
}
