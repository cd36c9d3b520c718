/*
 * Builds a DFU device record, either by parsing a run of description strings or from a type and
 * identifier, then judges whether it holds enough to update. The parsing constructor leaves
 * IsValid false, while the two-argument one sets it true, so CanUpdate checks for a file at
 * Identifier instead of the parsed fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Bridge = WelraNia.Bridge;

internal class DfuDevice
{
    /// <summary>
    /// DFU设备的描述信息
    /// </summary>
    internal Bridge.DFUDevice.DFUDeviceType DeviceType { get; } = Bridge.DFUDevice.DFUDeviceType.Undefined;
    internal string Identifier { get; } = string.Empty;
    internal Bridge.FirmwareVersionInfo FirmwareVersion { get; } = null;                             //当前固件版本点
    internal string Description { get; } = string.Empty;
    internal string ExtraInfo { get; } = string.Empty;                   //详细的DFU描述信息
    internal int Revision { get; } = -1;
    internal bool IsValid { get; } = false;

    internal DfuDevice(string[] deviceDescriptionArray, int start, int length)
    {
        DeviceType = Bridge.DFUDevice.DFUDeviceType.Undefined;
        Identifier = string.Empty;
        FirmwareVersion = null;
        Description = string.Empty;
        ExtraInfo = string.Empty;
        Revision = -1;
        IsValid = false;
        // length is an exclusive end index, so entries start+1 to length-1 are read; fewer than
        // six such slots, or a shorter array, keeps all defaults.
        if (length - start < 6 || deviceDescriptionArray.Length < length)
        {
            return;
        }
        var remainder = new LinkedList<string>();
        var n = start + 1;
        var deviceDescriptionArrayIndex = 0;
        while (n < length)
        {
            var text = deviceDescriptionArray[n].Trim();
            // The position after start picks the field: type, identifier, firmware version,
            // description, revision, then extra text; e.g. start 0 and length 7 read elements 1–6,
            // with element 6 going to ExtraInfo.
            switch (deviceDescriptionArrayIndex)
            {
                case 0:
                    if (!Enum.TryParse<Bridge.DFUDevice.DFUDeviceType>(text, true, out var result))
                    {
                        return;
                    }
                    DeviceType = result;
                    break;
                case 1:
                    Identifier = text;
                    break;
                case 2:
                    FirmwareVersion = new Bridge.FirmwareVersionInfo(text);
                    break;
                case 3:
                    Description = text;
                    break;
                case 4:   
                    if (!int.TryParse(text, out var temp))
                    {
                        // A failed type or revision parse stops here, keeping any fields already
                        // assigned.
                        return;
                    }
                    Revision = temp;
                    break;
                default:
                    remainder.AddLast(text);
                    break;
            }
            ++n;
            ++deviceDescriptionArrayIndex;
        }

        if (remainder.Count > 0)
        {
            // Entries past the revision are joined with commas, so "a" and "b" give "a,b".
            ExtraInfo = string.Join(",", remainder);
        }
    }
    internal DfuDevice( Bridge.DFUDevice.DFUDeviceType deviceType, string bascinfo)
    {
        // Revision stays -1 and the other fields keep their defaults.
        DeviceType = deviceType;
        Identifier = bascinfo;
        IsValid = true;
    }
    /// <summary>
    /// 设备信息是否足以执行DFU操作
    /// </summary>
    /// <returns>bool</returns>
    internal bool CanUpdate()
    {
        if (IsValid)
        {
            if (DeviceType == Bridge.DFUDevice.DFUDeviceType.Undefined)
                return false;
            // Here Identifier is treated as a file path.
            return File.Exists(Identifier);
        }
        if (Revision == -1)
            return false;
        if (DeviceType == Bridge.DFUDevice.DFUDeviceType.Undefined)
            return false;
        if (FirmwareVersion == null)
            return false;
        if (string.IsNullOrEmpty(Identifier))
            return false;
        if (string.IsNullOrEmpty(Description))
            return false;
        // Every parsed field is required, including ExtraInfo, so at least one entry beyond the
        // revision must have been read.
        return !string.IsNullOrEmpty(ExtraInfo);
    }  
}
