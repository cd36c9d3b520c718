/*
 * Parses and holds one firmware entry: device type, label, version, revision, sequence number and
 * any trailing detail text. The array constructor reads fields from a window of text lines and
 * stops at the first field that fails to parse. The second constructor sets only the device type
 * and label, and marks the entry valid. IsComplete then checks the entry through outside helpers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal class FirmwareDescriptor {
	private readonly WelraNia.Bridge.DFUDevice.DFUDeviceType _deviceType;
	private readonly string _label = string.Empty;
	private readonly WelraNia.Bridge.FirmwareVersionInfo _firmwareVersion;
	private readonly string _revision = string.Empty;
	private readonly string _details = string.Empty;
	/// <summary>
	/// Stays -1 unless the fifth field parses.
	/// </summary>
	private readonly int _sequence = -1;
	private readonly bool _isValid;

	internal WelraNia.Bridge.DFUDevice.DFUDeviceType DeviceType {
		get {
			return this._deviceType;
		}
	}

	internal string Label {
		get {
			return this._label;
		}
	}

	internal WelraNia.Bridge.FirmwareVersionInfo FirmwareVersion {
		get {
			return this._firmwareVersion;
		}
	}

	internal string Revision {
		get {
			return this._revision;
		}
	}

	internal string Details {
		get {
			return this._details;
		}
	}

	internal int Sequence {
		get {
			return this._sequence;
		}
	}

	internal bool IsValid {
		get {
			return this._isValid;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal FirmwareDescriptor(string[] b, int d, int e) {
		this._label = string.Empty;
		this._revision = string.Empty;
		this._details = string.Empty;
		this._sequence = -1;
		// Needs at least five fields after b[d], which is never read, and e must not run past the
		// array; otherwise every field keeps its default.
		if (e - d < 6 || b.Length < e) {
			return;
		}
		LinkedList<string> list = new LinkedList<string>();
		for (int i = d + 1; i < e; i++) {
			string text = Flags.Group77.Item01(b[i]);
			// The offset from d+1 picks each field's role; e.g. d=0, e=8 reads b[1]..b[7], with
			// b[1] as the device type and b[6], b[7] going to details.
			switch (i - (d + 1)) {
				case 0: {
					if (!Enum.TryParse<WelraNia.Bridge.DFUDevice.DFUDeviceType>(text, ignoreCase: true, out var result)) {
						return;
					}
					_deviceType = result;
					break;
				}
				case 1:
					_label = text;
					break;
				case 2:
					_firmwareVersion = (WelraNia.Bridge.FirmwareVersionInfo)Codes.Group09.NewFirmwareVersion(text);
					break;
				case 3:
					_revision = text;
					break;
				case 4: {
					int result2 = 0;
					if (!gi.cjh(text, ref result2)) {
						// Fields read before this one stay set, while details stays empty.
						return;
					}
					_sequence = result2;
					break;
				}
				default:
					list.AddLast(text);
					break;
			}
		}
		if (list.Count > 0) {
			// Extra fields are joined with a separator string.
			_details = Horn.Alarm(Module1.sd<string>(1566506016), list);
		}
	}

	internal FirmwareDescriptor(WelraNia.Bridge.DFUDevice.DFUDeviceType b, string d) {
		this._deviceType = b;
		this._label = d;
		this._isValid = true;
	}

	internal bool IsComplete() {
		if (Codes.Group43.Item12(this)) {
			// Each branch first needs a nonzero Sequencer.Phase value after the ushort cast, and
			// its checks stop at the first false one.
			return (ushort)Sequencer.Phase(this) != 0
				&& !Flags.Holder04.FileExists(Flags.Group77.Item12(this))
				&& Flags.Holder04.Member01(Flags.Group77.Item12(this));
		}
		return (ushort)Sequencer.Phase(this) != 0
			&& Registry.SlotTable.Slot057(this) != null
			&& Flags.Holder12.Member07(this) != -1
			&& !Flags.Holder04.FileExists(Flags.Group77.Item13(this))
			&& !Flags.Holder04.FileExists(Flags.Group77.Item14(this));
	}
}
