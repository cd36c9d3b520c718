/*
 * Parses binary messages whose first four bytes are skipped as a header. One reader takes a single
 * launch-phase byte at offset 4. The other reads a 32-bit record count at offset 4, followed by
 * that many fixed 33-byte device records, each decoded in place by advancing a shared offset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

internal class PayloadReader
{
	private LaunchPhase _target;
	internal LaunchPhase Target
	{
		get
		{
			return _target;
		}
		private set
		{
			_target = value;
		}
	}

	internal PayloadReader Feed(byte[] b)
	{
		int d = 4;
		// The phase is the one byte right after the 4-byte header; any byte value is cast, even
		// one outside the enum's named values.
		Target = (LaunchPhase)b[d];

		return this;
	}
}

internal class DeviceRecordList
{
	private const int HeaderSize = 4;
	internal List<DeviceRecord> Records
	{
		get
		{
			return _records;
		}
	}

	internal DeviceRecordList ReadRecords(byte[] b)
	{
		int d = HeaderSize;
		// BitConverter uses host byte order. Example: a count of 2 puts records at offsets 8 and
		// 41, so the buffer needs at least 74 bytes.
		int count = BitConverter.ToInt32(b, d);
		// Clearing first makes each call replace earlier records instead of appending to them.
		Records.Clear();
		d += 4;

		for (int index = 0; index < count; index++)
		{
			// Passing d by ref lets each constructor move the offset past its own 33 bytes
			// (4+4+2+10+12+1).
			Records.Add(new DeviceRecord(b, ref d));
		}

		return this;
	}

	private readonly List<DeviceRecord> _records = new List<DeviceRecord>();

	internal class DeviceRecord
	{
		private const int KindSize = 4;
		private const int SerialNumberSize = 4;
		private const int DfuKindSize = 2;
		private const int NameSize = 10;
		private const int FirmwareVersionSize = 12;
		private const int AttachedSize = 1;
		private readonly WelraNia.Bridge.Device.DeviceType _kind;
		private readonly uint _serialNumber;
		private readonly WelraNia.Bridge.DfuDevice.DfuDeviceType _dfuKind;
		private readonly string _name, _firmwareVersion;
		private bool _isAttached;


		internal WelraNia.Bridge.Device.DeviceType Kind
		{
			get
			{
				return _kind;
			}
		}

		internal uint SerialNumber
		{
			get
			{
				return _serialNumber;
			}
		}

		internal WelraNia.Bridge.DfuDevice.DfuDeviceType DfuKind
		{
			get
			{
				return _dfuKind;
			}
		}

		internal string Name
		{
			get
			{
				return _name;
			}
		}

		internal string FirmwareVersion
		{
			get
			{
				return _firmwareVersion;
			}
		}

		internal bool IsAttached
		{
			get
			{
				return _isAttached;
			}

			private set
			{
				_isAttached = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DeviceRecord(byte[] b, ref int d)
		{
			_kind = (WelraNia.Bridge.Device.DeviceType)BitConverter.ToUInt32(b, d);
			d += KindSize;
			_serialNumber = BitConverter.ToUInt32(b, d);
			d += SerialNumberSize;
			_dfuKind = (WelraNia.Bridge.DfuDevice.DfuDeviceType)BitConverter.ToUInt16(b, d);
			d += DfuKindSize;
			// new char[1] holds one NUL char, so padding NULs are stripped before surrounding
			// whitespace.
			_name = Encoding.ASCII.GetString(b, d, NameSize).TrimEnd(new char[1]).Trim();
			d += NameSize;
			_firmwareVersion = Encoding.ASCII.GetString(b, d, FirmwareVersionSize).TrimEnd(new char[1]).Trim();
			d += FirmwareVersionSize;
			// Any nonzero byte counts as attached.
			IsAttached = b[d] != 0;
			d += AttachedSize;
		}
	}
}
