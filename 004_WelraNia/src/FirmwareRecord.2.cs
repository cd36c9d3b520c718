/*
 * Builds one firmware entry from a slice of text lines, or directly from a device type and name.
 * The parsing constructor reads the lines strictly between start and end by position: device type,
 * name, version, variant, revision, then any notes. On a short slice, an unknown device type or a
 * non-numeric revision, it returns early and keeps the defaults already set.
 */
using System;
using System.Collections.Generic;
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Common;

internal class FirmwareRecord
{
    private readonly DfuDeviceType _deviceType;
    internal DfuDeviceType DeviceType { get { return _deviceType; } }
    private readonly string _name = string.Empty;
    internal string Name { get { return _name; } }
    private readonly FirmwareVersionInfo _version = null;
    internal FirmwareVersionInfo Version { get { return _version; } }
    private readonly string _variant = string.Empty;
    internal string Variant { get { return _variant; } }
    private readonly string _notes = string.Empty;
    internal string Notes { get { return _notes; } }
    /// <summary>
    /// A value of -1 means no revision was parsed.
    /// </summary>
    private readonly int _revision = -1;
    internal int Revision { get { return _revision; } }
    private readonly bool _isEnabled;
    internal bool IsEnabled { get { return _isEnabled; } }

    internal FirmwareRecord(string[] lines, int start, int end)
    {
        if (end - start < 6 || lines.Length < end)
        {
            return;
        }

        LinkedList<string> notes = new LinkedList<string>();
        int field = 0;
        // The loop header advances field together with index, so the continue in each case still
        // moves on to the next field.
        for (int index = start + 1; index < end; index++, field++)
        {
            string value = lines[index].Trim();
            switch (field)
            {
                case 0:
                    DfuDeviceType deviceType;
                    // Device type names match without regard to case.
                    if (!Enum.TryParse(value, true, out deviceType))
                    {
                        return;
                    }
                    _deviceType = deviceType;
                    continue;
                case 1:
                    _name = value;
                    continue;
                case 2:
                    _version = FirmwareVersionInfo.Parse(value);
                    continue;
                case 3:
                    _variant = value;
                    continue;
                case 4:
                    int revision;
                    if (!int.TryParse(value, out revision))
                    {
                        return;
                    }
                    _revision = revision;
                    continue;
            }
            // Only lines after the fifth field reach this point.
            notes.AddLast(value);
        }

        // With no note lines, Notes stays empty.
        if (notes.Count > 0)
        {
            _notes = string.Join(Strings.NoteSeparator, notes);
        }
    }

    /// <summary>
    /// Records built this way are the only enabled ones; Version stays null and Revision stays -1.
    /// </summary>
    internal FirmwareRecord(DfuDeviceType deviceType, string name)
    {
        _deviceType = deviceType;
        _name = name;
        _isEnabled = true;
    }
}
