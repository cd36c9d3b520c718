using System;
using System.Collections.Generic;
using WelraNia.Bridge;
using DfuDeviceType = WelraNia.Bridge.DfuDevice.DfuDeviceType;

/// <summary>
/// Describes a firmware package for a device type.
/// </summary>
internal class FirmwareEntry
{
    private readonly DfuDeviceType deviceType;
    private readonly FirmwareVersionInfo firmwareVersion;
    private readonly bool isLoaded;
    private readonly string fileName = string.Empty;
    private readonly string location = string.Empty;
    private readonly string changes = string.Empty;
    private readonly int build = -1;

    /// <summary>
    /// Gets the device type.
    /// </summary>
    internal DfuDeviceType DeviceType
    {
        get { return deviceType; }
    }

    /// <summary>
    /// Gets the file name.
    /// </summary>
    internal string FileName
    {
        get { return fileName; }
    }

    /// <summary>
    /// Gets the firmware version.
    /// </summary>
    internal FirmwareVersionInfo FirmwareVersion
    {
        get { return firmwareVersion; }
    }

    /// <summary>
    /// Gets the location.
    /// </summary>
    internal string Location
    {
        get { return location; }
    }

    /// <summary>
    /// Gets the changes.
    /// </summary>
    internal string Changes
    {
        get { return changes; }
    }

    /// <summary>
    /// Gets the build number.
    /// </summary>
    internal int Build
    {
        get { return build; }
    }

    /// <summary>
    /// Gets a value indicating whether the entry was loaded from a file.
    /// </summary>
    internal bool IsLoaded
    {
        get { return isLoaded; }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FirmwareEntry"/> class from catalog rows.
    /// </summary>
    /// <param name="lines">The catalog rows.</param>
    /// <param name="start">The index of the entry header row.</param>
    /// <param name="end">The index after the last row of the entry.</param>
    internal FirmwareEntry(string[] lines, int start, int end)
    {
        // Too few rows or an end beyond the array leaves every field at its default, so IsValid
        // returns false.
        if (lines.Length < end) return;
        // The header row plus five fixed rows (type, file name, version, location, build) are
        // required. For example, start 10 and end 17 gives rows 0 to 5, and row 5 is one change
        // line.
        if (end - start < 6) return;

        LinkedList<string> changeLines = new LinkedList<string>();

        int row = 0;
        // The header row at start is skipped, so row 0 is the device type.
        for (int index = start + 1; index < end; index++, row++)
        {
            string item = lines[index].Trim();

            switch (row)
            {
                case 0:
                    DfuDeviceType parsedDeviceType;
                    // Matching ignores case. On failure the device type stays at its default,
                    // which IsValid rejects.
                    if (!Enum.TryParse<DfuDeviceType>(item, true, out parsedDeviceType)) return;
                    deviceType = parsedDeviceType;
                    break;
                case 1:
                    fileName = item;
                    break;
                case 2:
                    firmwareVersion = new FirmwareVersionInfo(item);
                    break;
                case 3:
                    location = item;
                    break;
                case 4:
                    int parsedBuild;
                    // A build that isn't a number leaves it at -1, which IsValid treats as
                    // missing.
                    if (!int.TryParse(item, out parsedBuild)) return;
                    build = parsedBuild;
                    break;
                default:
                    // Every row after the build row is a change line.
                    changeLines.AddLast(item);
                    break;
            }
        }

        if (changeLines.Count > 0)
        {
            // When there are no change rows, Changes stays empty. IsValid does not require it.
            changes = string.Join(Environment.NewLine, changeLines);
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FirmwareEntry"/> class for a loaded file.
    /// </summary>
    /// <param name="deviceType">The device type.</param>
    /// <param name="fileName">The file name.</param>
    internal FirmwareEntry(DfuDeviceType deviceType, string fileName)
    {
        this.deviceType = deviceType;
        this.fileName = fileName;
        isLoaded = true;
    }

    /// <summary>
    /// Determines whether the entry holds the data it needs.
    /// </summary>
    /// <returns><see langword="true"/> if the entry is complete; otherwise, <see langword="false"/>.</returns>
    internal bool IsValid()
    {
        // A loaded file only needs a device type and a usable file name.
        if (IsLoaded)
        {
            if (DeviceType == default(DfuDeviceType) || string.IsNullOrEmpty(FileName)) return false;
            // This also rejects names made only of whitespace.
            return !string.IsNullOrWhiteSpace(FileName);
        }

        // Catalog entries also need a version, a parsed build and a location.
        if (DeviceType == default(DfuDeviceType) || FirmwareVersion == null || Build == -1) return false;
        if (string.IsNullOrEmpty(FileName)) return false;
        return !string.IsNullOrEmpty(Location);
    }
}
