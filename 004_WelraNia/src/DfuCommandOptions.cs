using System.Collections.Generic;
using System.IO;
using WelraNia.Bridge;

internal class DfuCommandOptions
{
    private readonly DfuDevice.DfuDeviceType _deviceType;
    private readonly string _firmwareName = string.Empty;
    private readonly FirmwareVersionInfo _firmwareVersion;
    private readonly string _deviceName = string.Empty;
    private readonly string _extraArguments = string.Empty;
    private readonly int _reversion = -1;
    private readonly bool _isValid;

    internal DfuDevice.DfuDeviceType DeviceType => _deviceType;
    internal string FirmwareName => _firmwareName;
    internal FirmwareVersionInfo FirmwareVersion => _firmwareVersion;
    internal string DeviceName => _deviceName;
    internal string ExtraArguments => _extraArguments;
    internal int Reversion => _reversion;
    internal bool IsValid => _isValid;

    /// <summary>
    /// length is an exclusive end index into descriptorInformation, not a count. The entry at
    /// startIndex is skipped; the next five are device type, firmware name, version, device name
    /// and reversion, in that order, and any later entries become extra arguments.
    /// </summary>
    internal DfuCommandOptions(string[] descriptorInformation, int startIndex, int length)
    {
        LinkedList<string> parts;
        int index;
        int readCount;
        string descriptorInformation2;
        DfuDevice.DfuDeviceType deviceType;
        int reversion;

        _firmwareName = string.Empty;
        _deviceName = string.Empty;
        _extraArguments = string.Empty;

        _reversion = -1;

        // With fewer than six entries every field keeps its default, so ValidateArguments returns
        // false. With exactly six, e.g. startIndex 0 and length 6, no extra arguments are read.
        if (length - startIndex < 6)
        {
            return;
        }

        if (descriptorInformation.Length < length)
        {
            return;
        }

        parts = new LinkedList<string>();

        index = startIndex + 1;
        readCount = 0;
        while (index < length)
        {
            descriptorInformation2 = descriptorInformation[index].Trim();

            switch (readCount)
            {
                case 0:
                    // An unrecognised type keeps the enum default, which ValidateArguments
                    // rejects.
                    if (System.Enum.TryParse<DfuDevice.DfuDeviceType>(descriptorInformation2, true, out deviceType))
                    {
                        _deviceType = deviceType;
                    }
                    break;

                case 1:
                    _firmwareName = descriptorInformation2;
                    break;

                case 2:
                    _firmwareVersion = FirmwareVersionInfo.ParseFrom(descriptorInformation2);
                    break;

                case 3:
                    _deviceName = descriptorInformation2;
                    break;

                case 4:
                    // A non-numeric reversion keeps -1, which ValidateArguments treats as missing.
                    if (int.TryParse(descriptorInformation2, out reversion))
                    {
                        _reversion = reversion;
                    }
                    break;

                default:
                    parts.AddLast(descriptorInformation2);
                    break;
            }

            index++;
            readCount++;
        }

        if (parts.Count > 0)
        {
            _extraArguments = string.Join("ARGUMENT_SEPARATOR", parts);
        }
    }

    internal DfuCommandOptions(DfuDevice.DfuDeviceType deviceType, string firmwareName)
    {
        _deviceType = deviceType;
        _firmwareName = firmwareName;
        // Only this constructor sets IsValid. It marks options given directly rather than parsed,
        // and those need no device name, version, reversion or extra arguments.
        _isValid = true;
    }

    internal bool ValidateArguments()
    {
        if (IsValid)
        {
            if (DeviceType == default(DfuDevice.DfuDeviceType))
            {
                return false;
            }

            if (string.IsNullOrEmpty(FirmwareName))
            {
                return false;
            }

            return File.Exists(FirmwareName);
        }

        if (DeviceType == default(DfuDevice.DfuDeviceType))
        {
            return false;
        }

        if (string.IsNullOrEmpty(FirmwareName))
        {
            return false;
        }

        if (string.IsNullOrEmpty(DeviceName))
        {
            return false;
        }

        if (FirmwareVersion == null)
        {
            return false;
        }

        if (Reversion == -1)
        {
            return false;
        }

        return !string.IsNullOrEmpty(ExtraArguments);
    }
}
