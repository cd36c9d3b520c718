/*
 * Holds the device and firmware settings for a command. They are built either by reading a slice
 * of an argument array by position or directly from a device type and label. CanProceed judges
 * completeness: the direct form needs only type and label, while the parsed form also needs
 * version, path and index. Parsing that returns early leaves later properties at their defaults,
 * which CanProceed then rejects.
 */
using System;
using System.Collections.Generic;
using WelraNia.Bridge;

internal class DfuCommandOptions
{
    internal DfuDevice.DfuDeviceType DeviceType { get; }

    internal string DeviceLabel { get; } = string.Empty;

    internal FirmwareVersionInfo FirmwareVersion { get; }

    internal string FilePath { get; } = string.Empty;

    internal string ExtraArguments { get; } = string.Empty;

    /// <summary>
    /// -1 means no index was given, and the parsed form's CanProceed treats it as missing.
    /// </summary>
    internal int Index { get; } = -1;

    /// <summary>
    /// Set only by the type-and-label constructor, which relaxes CanProceed.
    /// </summary>
    internal bool IsSpecified { get; }

    // Expected order after the command: device type, device label, firmware version, file path, index, extra arguments
    internal DfuCommandOptions(string[] arguments, int start, int end)
    {
        // end is exclusive and arguments[start] is the command itself, so at least five values
        // must follow it; start 0 with end 6 reads positions 0 to 4 with no extras.
        if (arguments.Length < end || end - start < 6)
        {
            return;
        }

        LinkedList<string> extraArguments = new LinkedList<string>();

        for (int i = start + 1, position = 0; i < end; i++, position++)
        {
            string current = arguments[i].Trim();

            switch (position)
            {
                case 0:
                    if (Enum.TryParse(current, true, out DfuDevice.DfuDeviceType deviceType) is false)
                    {
                        return;
                    }

                    DeviceType = deviceType;

                    break;

                case 1:
                    DeviceLabel = current;

                    break;

                case 2:
                    FirmwareVersion = (FirmwareVersionInfo)FirmwareVersionInfo.Parse(current);

                    break;

                case 3:
                    FilePath = current;

                    break;

                case 4:
                    // A non-numeric index leaves Index at -1 without stopping, so later positions
                    // are still read.
                    if (int.TryParse(current, out int index))
                    {
                        Index = index;
                    }

                    break;

                default:
                    // Positions 5 and up keep their order and are later joined with single spaces,
                    // unquoted.
                    extraArguments.AddLast(current);

                    break;
            }
        }

        if (extraArguments.Count > 0)
        {
            ExtraArguments = string.Join(" ", extraArguments);
        }
    }

    internal DfuCommandOptions(DfuDevice.DfuDeviceType deviceType, string deviceLabel)
    {
        DeviceType = deviceType;
        DeviceLabel = deviceLabel;
        IsSpecified = true;
    }

    internal bool CanProceed()
    {
        if (IsSpecified)
        {
            // The version, path and index checks are skipped for this form.
            return DeviceType != default(DfuDevice.DfuDeviceType) &&
                   string.IsNullOrEmpty(DeviceLabel) is false;
        }

        return DeviceType != default(DfuDevice.DfuDeviceType) &&
               string.IsNullOrEmpty(DeviceLabel) is false &&
               FirmwareVersion != null &&
               string.IsNullOrEmpty(FilePath) is false &&
               Index != -1;
    }
}
