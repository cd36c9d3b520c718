/*
 * Describes firmware update entries and holds catalog and display constants. An entry is built
 * either directly from a device type and name, or by parsing a slice of a string array by
 * position. Parsing stops at the first value it cannot read and keeps defaults for the fields it
 * has not reached.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelraNia.Bridge;

/// <summary>
/// Describes one firmware update entry for a device.
/// </summary>
internal class FirmwareUpdateEntry
{
    internal FirmwareUpdateEntry(DfuDevice.DfuDeviceType deviceType, string name)
    {
        _deviceType = deviceType;
        _name = name;
        // Only this constructor sets automatic update support, so parsed entries report false.
        _supportsAutomaticUpdate = true;
    }

    /// <summary>
    /// Reads records b+1 through n-1 of r by their position after b, and record b itself is never
    /// read. For example, b=0 and n=6 gives records 1 to 5 at offsets 0 to 4, so the entry has no
    /// arguments.
    /// </summary>
    internal FirmwareUpdateEntry(string[] r, int b, int n)
    {
        // These defaults are set first because any early return below leaves the remaining fields
        // with them.
        _name = string.Empty;
        _description = string.Empty;
        _arguments = string.Empty;
        _priority = -1;
        // Fewer than five records in the range, or n past the end of r, yields an entry with only
        // the defaults.
        if (n - b < 6 || r.Length < n)
        {
            return;
        }
        var addition = new LinkedList<string>();
        var i = b + 1;
        var offset = 0;
        for (; i < n; i++, offset++)
        {
            var currentRecord = r[i].Trim();
            switch (offset)
            {
            case 0:
                {
                    DfuDevice.DfuDeviceType type;
                    // Device type names match ignoring case, and a failed parse leaves the device
                    // type at its default value.
                    if (!Enum.TryParse(currentRecord, true, out type))
                    {
                        return;
                    }
                    _deviceType = type;
                }
                break;
            case 1:
                _name = currentRecord;
                break;
            case 2:
                _firmwareVersion = (FirmwareVersionInfo)FirmwareVersionInfo.FromRawContent(currentRecord);
                break;
            case 3:
                _description = currentRecord;
                break;
            case 4:
                int priority;
                // A non-numeric priority returns here, keeping priority at -1.
                if (!int.TryParse(currentRecord, out priority))
                {
                    return;
                }
                _priority = priority;
                break;
            default:
                // Offsets 5 and above are collected in order as extra arguments.
                addition.AddLast(currentRecord);
                break;
            }
        }
        if (addition.Count > 0)
        {
            // For example, extra records "a" and "b" become "a-b".
            _arguments = string.Join("-", addition);
        }
    }

    internal DfuDevice.DfuDeviceType DeviceType
    {
        get { return _deviceType; }
    }

    internal string Name
    {
        get { return _name; }
    }

    internal FirmwareVersionInfo FirmwareVersion
    {
        get { return _firmwareVersion; }
    }

    internal string Description
    {
        get { return _description; }
    }

    internal string Arguments
    {
        get { return _arguments; }
    }

	internal int Priority
    {
		get { return _priority; }
    }

    internal bool SupportsAutomaticUpdate
    {
        get { return _supportsAutomaticUpdate; }
    }

    private readonly DfuDevice.DfuDeviceType _deviceType;
    private readonly string _name = string.Empty;
    private readonly FirmwareVersionInfo _firmwareVersion;
    private readonly string _description = string.Empty;
    private readonly string _arguments = string.Empty;
	private readonly int _priority = -1;
    private readonly bool _supportsAutomaticUpdate;
}

internal class FirmwareCatalog
{
    private const string VersionInfoPath = "https://updates.example/firmwares/program.txt";

    /// <summary>
    /// A settable handler taking four strings and returning a task.
    /// </summary>
    internal static Func<string, string, string, string, Task> DownloadHandler { get; set; }
}

internal class FirmwareDisplayText
{
    internal const string NotDetectedText = "Not Detected";
    internal const string NotApplicableText = "N/A";
}
