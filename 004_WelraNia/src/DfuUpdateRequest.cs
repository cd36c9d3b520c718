/*
 * Parses one entry of a split string array into a DFU update request, or builds a minimal request
 * directly from a device type and label. The array constructor reads the parts after startAt in a
 * fixed order: device type, label, firmware version, path, then size. Any trailing parts are
 * joined with dashes. On an unparseable type or size it stops early, leaving the remaining fields
 * at their defaults. IsComplete then decides whether the request is usable, with a lighter check
 * for requests built by the two-argument constructor, which alone sets IsValid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WelraNia.Bridge;

internal class DfuUpdateRequest {
    private const int MinimumExpectedItemParts = 6;

    internal DfuUpdateRequest(string[] items, int startAt, int endBefore) {
        _itemFriendlyName = string.Empty;
        _deviceId = string.Empty;
        _itemClassName = string.Empty;
        _itemFileSize = -1;
        // Needs at least six slots including items[startAt], which is skipped, so that five fields
        // follow. For example, startAt 0 and endBefore 6 read items 1 to 5 and leave
        // ExtraArguments empty.
        if (endBefore - startAt < MinimumExpectedItemParts || items.Length < endBefore) {
            return;
        }
        var otherParts = new LinkedList<string>();
        var itemPartBeingProcessed = startAt + 1;
        var itemPartIndex = 0;
        while (itemPartBeingProcessed < endBefore) {
            var itemPart = items[itemPartBeingProcessed].Trim();
            switch (itemPartIndex) {
                case 0: {
                    DfuDevice.DfuDeviceType androidDeviceType;
                    if (!Enum.TryParse<DfuDevice.DfuDeviceType>(itemPart, true, out androidDeviceType))
                        return;
                    DeviceItemType = androidDeviceType;
                    break;
                }
                case 1: {
                    _itemFriendlyName = itemPart;
                    break;
                }
                case 2: {
                    _firmwareVersion = (FirmwareVersionInfo)FirmwareVersionInfo.Parse(itemPart);
                    break;
                }
                case 3: {
                    _deviceId = itemPart;
                    break;
                }
                case 4: {
                    int imageToFlashSize;
                    // A non-numeric size returns with ChannelIndex still -1, which IsComplete
                    // treats as incomplete.
                    if (!int.TryParse(itemPart, out imageToFlashSize))
                        return;
                    _itemFileSize = imageToFlashSize;
                    break;
                }
                default: {
                    otherParts.AddLast(itemPart);
                    break;
                }
            }

            itemPartBeingProcessed++;
            itemPartIndex++;
        }

        // Parts from the sixth onward, such as "a" and "b", become "a-b".
        if (otherParts.Count > 0) {
            _itemClassName = string.Join("-", otherParts);
        }
    }

    internal DfuDevice.DfuDeviceType DeviceType => DeviceItemType;

    internal string Label => _itemFriendlyName;

    internal FirmwareVersionInfo FirmwareVersion => _firmwareVersion;

    internal string FilePath => _deviceId;

    internal string ExtraArguments => _itemClassName;

    internal int ChannelIndex => _itemFileSize;

    internal bool IsValid => _isValid;

    internal DfuUpdateRequest(DfuDevice.DfuDeviceType m, string n) {
        DeviceItemType = m;
        _itemFriendlyName = n;
        _isValid = true;
    }

    private readonly string _itemFriendlyName = string.Empty;

    private readonly string _deviceId = string.Empty;

    private readonly string _itemClassName = string.Empty;

    private readonly int _itemFileSize = -1;

    internal bool IsComplete() {
        // Requests from the two-argument constructor only need a non-default type and a non-empty
        // label. Parsed requests must also carry a version, a size and a path to a file that
        // exists.
        if (IsValid) {
            return DeviceType != default(DfuDevice.DfuDeviceType) && !string.IsNullOrEmpty(Label);
        }
        if (DeviceType == default(DfuDevice.DfuDeviceType) || FirmwareVersion == null || ChannelIndex == -1) {
            return false;
        }
        if (string.IsNullOrEmpty(Label) || string.IsNullOrEmpty(FilePath)) {
            return false;
        }
        return File.Exists(FilePath);
    }

    private readonly DfuDevice.DfuDeviceType DeviceItemType;
    private readonly FirmwareVersionInfo _firmwareVersion;
    private readonly bool _isValid;
}
