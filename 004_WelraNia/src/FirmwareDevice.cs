/*
 * Represents one DFU-capable device: either parsed from a slice of a comma-split text record, or
 * built directly from a device type and port name. The parsing constructor fills fields in a fixed
 * order and returns early on a bad device type or model id, so a partly filled object can result.
 * IsComplete then decides whether enough was read to use the device.
 */
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;
using System;
using System.Collections.Generic;

internal class FirmwareDevice
{
    private readonly DfuDeviceType _deviceType;
    /// <summary>
    /// Readonly fields get defaults here, so any early return in the parsing constructor leaves
    /// these values in place.
    /// </summary>
    private readonly string _commPortName = string.Empty;
    private readonly FirmwareVersionInfo _versionInfo;
    private readonly string _dfuSignature = string.Empty;
    private readonly string _serialNumber = string.Empty;
    private readonly int _modelId = -1;
    private readonly bool _firmwareArchiveMissing;

    internal DfuDeviceType DeviceType => _deviceType;

    internal string Label => _commPortName;

    internal FirmwareVersionInfo FirmwareVersion => _versionInfo;

    internal string DfuSignature => _dfuSignature;

    internal string Extras => _serialNumber;

    internal int Level => _modelId;

    /// <summary>
    /// Only the two-argument constructor sets this flag, so parsed devices always report false
    /// here.
    /// </summary>
    internal bool IsValid => _firmwareArchiveMissing;

    /// <summary>
    /// Reads data[fields + 1] through data[index - 1], where data[fields] and data[index] bound the
    /// record.
    /// </summary>
    internal FirmwareDevice(string[] data, int fields, int index)
    {
        _commPortName = string.Empty;
        _dfuSignature = string.Empty;
        _serialNumber = string.Empty;
        _modelId = -1;

        const int MinValueCount = 6;

        // Requires at least five values between the bounds. For example, fields = 2 and index = 8
        // gives six, reading data[3] to data[7]. The length check keeps data[index - 1] inside the
        // array.
        if (index - fields < MinValueCount || data.Length < index)
        {
            return;
        }

        const int DeviceTypeValue = 0;
        const int FriendlyNameValue = 1;
        const int VersionNumberValue = 2;
        const int DfuSignatureValue = 3;
        const int ModelIdValue = 4;

        List<string> properties = new List<string>();

        // f walks the array while v counts values within the record, so each v selects which field
        // the value fills.
        for (int f = fields + 1, v = 0; f < index; f++, v++)
        {
            string value = data[f].Trim();

            switch (v)
            {
                case DeviceTypeValue:
                    if (!Enum.TryParse(value, true, out DfuDeviceType deviceType))
                    {
                        // An unparsable type stops parsing, leaving the type at its default and
                        // every later field empty.
                        return;
                    }

                    _deviceType = deviceType;
                    break;
                case FriendlyNameValue:
                    _commPortName = value;
                    break;
                case VersionNumberValue:
                    _versionInfo = new FirmwareVersionInfo(value);
                    break;
                case DfuSignatureValue:
                    _dfuSignature = value;
                    break;
                case ModelIdValue:
                    if (!Int32.TryParse(value, out int modelId))
                    {
                        return;
                    }

                    _modelId = modelId;
                    break;
                // Every value from the sixth onward is gathered as an extra property.
                default:
                    properties.Add(value);
                    break;
            }
        }

        if (properties.Count <= 0)
        {
            return;
        }

        // With values v = 5 and 6 being "A" and "B", Extras becomes "A" and "B" on separate lines.
        _serialNumber = String.Join(Environment.NewLine, properties);
    }

    internal FirmwareDevice(DfuDeviceType deviceType, string commPortName)
    {
        _deviceType = deviceType;
        _commPortName = commPortName;
        _firmwareArchiveMissing = true;
    }

    internal bool IsComplete()
    {
        // The signature, model id and extras are not needed for a device to count as complete.
        if (_deviceType != DfuDeviceType.Unknown && !string.IsNullOrEmpty(Label) && FirmwareVersion != null)
        {
            return true;
        }

        return false;
    }
}
