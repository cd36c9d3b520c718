/*
 * Builds a firmware record from the lines in the range from start to end. The line at start is
 * skipped, the next five lines give device type, label, version, path and revision, and any lines
 * after those are joined as notes. Invalid input stops parsing early, leaving the fields that were
 * not reached at their defaults. Only the second constructor sets IsInitialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;

internal class FirmwareEntry {
	private readonly string _label = string.Empty;
	private readonly DfuDeviceType _deviceType;
	private readonly string _path = string.Empty;
	private readonly string _notes = string.Empty;
	private readonly int _revision = -1;
	private readonly FirmwareVersionInfo _version;
	private readonly bool _isInitialized;

	internal DfuDeviceType DeviceType => _deviceType;

	internal string Label => _label;

	internal FirmwareVersionInfo Version => _version;

	internal string Path => _path;

	internal string Notes => _notes;

	internal int Revision => _revision;

	internal bool IsInitialized => _isInitialized;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal FirmwareEntry(string[] lines, int start, int end) {
		_label = string.Empty;
		_path = string.Empty;
		_notes = string.Empty;
		_revision = -1;
		// The range must hold at least six lines and fit inside the array; otherwise every field
		// keeps its default, such as an empty label and a revision of -1.
		if (end - start < 6 || lines.Length < end) {
			return;
		}
		LinkedList<string> notes = new LinkedList<string>();
		int index = start + 1;
		int column = 0;
		string value;
		DfuDeviceType deviceType;
		int revision = default(int);
		for (; index < end; index++, column++) {
			value = c.ay.asd.Invoke(lines[index]);
			switch (column) {
			case 0:
				// Device type names match without regard to case; a bad name stops parsing, so
				// label, version, path, revision and notes stay unset.
				if (!Enum.TryParse<DfuDeviceType>(value, true, out deviceType)) {
					return;
				}
				_deviceType = deviceType;
				continue;
			case 1:
				_label = value;
				continue;
			case 2:
				_version = (FirmwareVersionInfo)g.db.bhy.Invoke(value);
				continue;
			case 3:
				_path = value;
				continue;
			case 4:
				// If the revision does not parse, _revision stays -1 and no notes are joined.
				if (!IntParser.cae.Invoke(value, ref revision)) {
					return;
				}
				_revision = revision;
				continue;
			}
			// Columns 5 and beyond fall out of the switch and are collected here; for example,
			// start=0 and end=8 yields two notes lines.
			notes.AddLast(value);
		}
		if (notes.Count > 0) {
			_notes = StringJoiner.caf.Invoke(Module1.qd<string>(1585354551), notes);
		}
	}

	internal FirmwareEntry(DfuDeviceType deviceType, string label) {
		_deviceType = deviceType;
		_label = label;
		_isInitialized = true;
	}
}
