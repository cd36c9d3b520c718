/*
 * Holds one firmware record, built either by parsing a block of text lines or by hand from a
 * device type and a file path. Parsed records fill type, label, version, location, revision and
 * notes in a fixed line order, while manual records carry only type and label. ShouldUpdate then
 * applies a separate completeness check for each kind before the record is acted on.
 */
using System;
using System.Collections.Generic;
using System.IO;

using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;

#pragma warning disable

class FirmwareEntry
{
    private readonly DfuDeviceType _deviceType;
    internal DfuDeviceType DeviceType
    {
        get
        {
            return _deviceType;
        }
    }

    private readonly string _label = string.Empty;
    internal string Label
    {
        get
        {
            return _label;
        }
    }

    private readonly FirmwareVersionInfo _version;
    internal FirmwareVersionInfo Version
    {
        get
        {
            return _version;
        }
    }

    private readonly string _location = string.Empty;
    internal string Location
    {
        get
        {
            return _location;
        }
    }

    private readonly string _notes = string.Empty;
    internal string Notes
    {
        get
        {
            return _notes;
        }
    }

    /// <summary>
    /// -1 marks a revision that was never parsed; the initializer also applies to manual entries.
    /// </summary>
    private readonly int _revision = -1;
    internal int Revision
    {
        get
        {
            return _revision;
        }
    }

    /// <summary>
    /// Set only by the two-argument constructor, and it switches ShouldUpdate to the file-path
    /// check.
    /// </summary>
    private readonly bool _isManual;
    internal bool IsManual
    {
        get
        {
            return _isManual;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal FirmwareEntry(string[] lines, int d, int e)
    {
        _label = string.Empty;
        _location = string.Empty;
        _notes = string.Empty;
        _revision = -1;
        // Only lines d+1 through e-1 are read, and lines[d] is skipped. Fewer than five such
        // lines, or an end past the array, leaves every field at its default, so ShouldUpdate
        // returns false.
        if (e - d < 6 || lines.Length < e)
        {
            return;
        }
        LinkedList<string> notes = new LinkedList<string>();
        int index = d + 1;
        int field = 0;
        string line;
        DfuDeviceType type;
        int revision;
        for (; index < e; index++, field++)
        {
            line = lines[index].TrimEnd();
            switch (field)
            {
                case 0:
                    // A type name that fails the case-insensitive parse stops here with type 0 and
                    // revision -1, which ShouldUpdate rejects.
                    if (!Enum.TryParse<DfuDeviceType>(line, true, out type))
                    {
                        return;
                    }
                    _deviceType = type;
                    break;
                case 1:
                    _label = line;
                    break;
                case 2:
                    _version = FirmwareVersionInfo.Parse(line);
                    break;
                case 3:
                    _location = line;
                    break;
                case 4:
                    // A bad revision returns early with -1 kept, so no note lines are read.
                    if (!int.TryParse(line, out revision))
                    {
                        return;
                    }
                    _revision = revision;
                    break;
                default:
                    notes.AddLast(line);
                    break;
            }
        }
        // Notes stay empty when exactly five lines follow d, so such an entry fails ShouldUpdate.
        if (notes.Count > 0)
        {
            _notes = string.Join(Module1.rq<string>(-898163551), notes);
        }
    }

    /// <summary>
    /// Manual entry: d is stored as the label, which ShouldUpdate treats as a file path.
    /// </summary>
    internal FirmwareEntry(DfuDeviceType t, string d)
    {
        _deviceType = t;
        _label = d;
        _isManual = true;
    }

    internal bool ShouldUpdate()
    {
        if (IsManual)
        {
            return (ushort)DeviceType != 0 &&
                   !string.IsNullOrEmpty(Label) &&
                   File.Exists(Label);
        }
        // A parsed entry needs a non-zero type, a version, a parsed revision, a location and at
        // least one note line.
        return (ushort)DeviceType != 0 &&
               Version != null &&
               Revision != -1 &&
               !string.IsNullOrEmpty(Location) &&
               !string.IsNullOrEmpty(Notes);
    }
}
