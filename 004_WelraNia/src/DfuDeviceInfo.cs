using System;
using System.Collections.Generic;
using System.IO;
using WelraNia.Bridge;

/// <summary>
/// Firmware information of a device
/// </summary>
internal class DfuDeviceInfo
{
    /// <summary>
    /// Device type
    /// </summary>
    internal DfuDevice.DfuDeviceType DeviceType { get; }

    /// <summary>
    /// Firmware file name
    /// </summary>
    internal string FileName { get; } = string.Empty;

    /// <summary>
    /// Firmware Version
    /// </summary>
    internal FirmwareVersionInfo FirmwareVersion { get; }

    /// <summary>
    /// Device label
    /// </summary>
    internal string Label { get; } = string.Empty;

    /// <summary>
    /// Remaining identifiers joined together
    /// </summary>
    internal string Notes { get; } = string.Empty;

    /// <summary>
    /// Device revision, -1 when unknown
    /// </summary>
    internal int Revision { get; } = -1;

    /// <summary>
    /// Information was loaded from a firmware file
    /// </summary>
    internal bool IsLoaded { get; }

    /// <summary>
    /// Creates instance
    /// </summary>
    /// <param name="type"></param>
    /// <param name="fileName"></param>
    internal DfuDeviceInfo(DfuDevice.DfuDeviceType type, string fileName)
    {
        DeviceType = type;
        FileName = fileName;
        IsLoaded = true;
    }

    /// <summary>
    /// Parses device information from a list of identifiers
    /// </summary>
    /// <param name="devIdentifier"></param>
    /// <param name="startPosition"></param>
    /// <param name="length"></param>
    internal DfuDeviceInfo(string[] devIdentifier, int startPosition, int length)
    {
        FileName = String.Empty;
        Label = String.Empty;
        Notes = String.Empty;
        Revision = -1;

        // Guards the reads below, which go up to index length - 1 of the array.
        if (devIdentifier.Length < length)
        {
            return;
        }

        // Requires at least five tokens after startPosition. For example, start 0 and length 6
        // reads indexes 1 to 5.
        if (length - startPosition < 6)
        {
            return;
        }

        LinkedList<string> identifiers = new LinkedList<string>();

        // The token at startPosition itself is skipped; j is the position after it.
        for (int i = startPosition + 1, j = 0; i < length; i++, j++)
        {
            string identifier = devIdentifier[i].Trim();

            switch (j)
            {
                case 0:
                    // An unknown type leaves the default, which CanFlash rejects.
                    if (Enum.TryParse<DfuDevice.DfuDeviceType>(identifier, true, out var deviceType))
                    {
                        DeviceType = deviceType;
                    }
                    break;
                case 1:
                    FileName = identifier;
                    break;
                case 2:
                    // Malformed version text makes Version.Parse throw, and the exception leaves
                    // the constructor.
                    FirmwareVersion = (FirmwareVersionInfo)Version.Parse(identifier);
                    break;
                case 3:
                    Label = identifier;
                    break;
                case 4:
                    // A non-numeric revision keeps -1, which CanFlash treats as unknown.
                    if (int.TryParse(identifier, out var revision))
                    {
                        Revision = revision;
                    }
                    break;
                default:
                    // Every token from the sixth onward is collected as a note.
                    identifiers.AddLast(identifier);
                    break;
            }
        }

        if (identifiers.Count > 0)
        {
            // For example, notes "a" and "b" become "a-b".
            Notes = string.Join("-", identifiers);
        }
    }

    /// <summary>
    /// Determines if Device is ready for Firmware Updating
    /// </summary>
    /// <returns></returns>
    internal bool CanFlash()
    {
        // File-loaded instances carry no version, label or notes, so only the type and file are
        // checked.
        if (IsLoaded)
        {
            return DeviceType != default(DfuDevice.DfuDeviceType)
                && !string.IsNullOrEmpty(FileName)
                && File.Exists(FileName);
        }

        // Parsed instances need every field filled for flashing.
        return DeviceType != default(DfuDevice.DfuDeviceType)
            && FirmwareVersion != null
            && Revision != -1
            && !string.IsNullOrEmpty(Label)
            && !string.IsNullOrEmpty(Notes);
    }
}
