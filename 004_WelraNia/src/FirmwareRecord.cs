/*
 * Builds a firmware record either by parsing a block of text lines or directly from a device type
 * and label. The parsing constructor reads the lines after start and before end in fixed order:
 * device type, label, version, reference and index. Any further lines become extras, joined by
 * newlines. If the device type or index fails to parse, reading stops and later fields keep their
 * defaults. Only the second constructor sets HasDeviceType.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;

internal class FirmwareRecord
{
	private readonly DfuDeviceType _deviceType;

	private readonly string _label = string.Empty;

	private readonly FirmwareVersionInfo _firmwareVersion;

	private readonly string _reference = string.Empty;

	private readonly string _extras = string.Empty;

	private readonly int _index = -1;

	private readonly bool _hasDeviceType;

	internal DfuDeviceType DeviceType => _deviceType;

	internal string Label => _label;

	internal FirmwareVersionInfo FirmwareVersion => _firmwareVersion;

	internal string Reference => _reference;

	internal string Extras => _extras;

	internal int Index => _index;

	internal bool HasDeviceType => _hasDeviceType;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal FirmwareRecord(string[] lines, int start, int end)
	{
		_label = string.Empty;
		_reference = string.Empty;
		_extras = string.Empty;
		_index = -1;
		// A block needs at least five field lines after its start line, so end minus start must be
		// six or more, and end must not run past the array.
		if (end - start < 6 || lines.Length < end)
		{
			return;
		}
		LinkedList<string> extraLines = new LinkedList<string>();
		int lineIndex = start + 1;
		int field = 0;
		for (; lineIndex < end; lineIndex++, field++)
		{
			string value = lines[lineIndex].Trim();
			switch (field)
			{
			case 0:
			{
				if (!Enum.TryParse<DfuDeviceType>(value, ignoreCase: true, out var parsedType))
				{
					return;
				}
				_deviceType = parsedType;
				break;
			}
			case 1:
				_label = value;
				break;
			case 2:
				_firmwareVersion = new FirmwareVersionInfo(value);
				break;
			case 3:
				_reference = value;
				break;
			case 4:
			{
				if (!int.TryParse(value, out var parsedIndex))
				{
					return;
				}
				_index = parsedIndex;
				break;
			}
			default:
				extraLines.AddLast(value);
				break;
			}
		}
		if (extraLines.Count > 0)
		{
			_extras = string.Join(Environment.NewLine, extraLines);
		}
	}

	internal FirmwareRecord(DfuDeviceType deviceType, string label)
	{
		_deviceType = deviceType;
		_label = label;
		_hasDeviceType = true;
	}
}
