/*
 * Parses a DFU device description from a slice of a split text line, or wraps an explicitly chosen
 * device type and serial number. The parsing constructor fills read-only fields by position, and
 * IsComplete then applies a looser rule to explicit instances than to parsed ones.
 */
using System;
using System.Collections.Generic;
using WelraNia.Bridge;
using DfuDeviceType = WelraNia.Bridge.DfuDevice.DfuDeviceType;

internal class DfuCommandArguments
{
    readonly DfuDeviceType _type;
    readonly string _serialNumber = string.Empty;
    readonly string _product = string.Empty;
    readonly string _firmware = string.Empty;
    readonly FirmwareVersionInfo _versionInfo;
    readonly int _wLen = -1;
    readonly bool _upgradable = false;

    internal DfuDeviceType Type => _type;
    internal string SerialNumber => _serialNumber;
    internal FirmwareVersionInfo FirmwareVersion => _versionInfo;
    internal string ProductName => _product;
    internal string JoinedArguments => _firmware;
    internal int WLen => _wLen;
    /// <summary>
    /// True only for instances built by the two-argument constructor.
    /// </summary>
    internal bool IsExplicit => _upgradable;

    internal DfuCommandArguments(DfuDeviceType type, string serialNumber)
    {
        _type = type;
        _serialNumber = serialNumber;
        _upgradable = true;
    }

    /// <summary>
    /// Reads line[start+1] through line[end-1] by position: type, serial, version, product, a
    /// length, then all remaining words joined with no separator. A failed guard or an unparsable
    /// type returns early, leaving later fields at their defaults.
    /// </summary>
    internal DfuCommandArguments(string[] line, int start, int end)
    {
        // With end - start of 6 only five fields are read and the joined words stay empty, so
        // IsComplete needs at least 7.
        if ((end - start) < 6)
        {
            return;
        }

        if (line.Length < end)
        {
            return;
        }

        var words = new LinkedList<string>();

        for (int t = 0, i = (start + 1); i < end; t++, i++)
        {
            var word = line[i].Trim();

            switch (t)
            {
                case 0:
                    DfuDeviceType type;
                    if (Enum.TryParse(word, true, out type))
                    {
                        _type = type;
                        break;
                    }
                    return;
                case 1:
                    _serialNumber = word;
                    break;
                case 2:
                    _versionInfo = FirmwareVersionInfo.FromString(word);
                    break;
                case 3:
                    _product = word;
                    break;
                case 4:
                    int wLen;
                    // An unparsable length leaves -1, which IsComplete treats as missing.
                    if (int.TryParse(word, out wLen))
                    {
                        _wLen = wLen;
                    }
                    break;
                default:
                    words.AddLast(word);
                    break;
            }
        }

        if (words.Count > 0)
        {
            _firmware = string.Join("", words);
        }
    }

    /// <summary>
    /// Explicit instances need only a known type and a non-blank serial; parsed ones also need a
    /// version, a parsed length, a product name and joined words.
    /// </summary>
    internal bool IsComplete()
    {
        if (IsExplicit)
            return (Type != DfuDeviceType.Unknown) && !string.IsNullOrWhiteSpace(SerialNumber);
        if (Type == DfuDeviceType.Unknown)
            return false;
        if (FirmwareVersion == null)
            return false;
        if (WLen == -1)
            return false;
        if (string.IsNullOrWhiteSpace(SerialNumber))
            return false;
        if (string.IsNullOrWhiteSpace(ProductName))
            return false;
        return !string.IsNullOrWhiteSpace(JoinedArguments);
    }
}
