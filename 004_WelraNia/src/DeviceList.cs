/*
 * Parses a byte buffer into a list of device descriptors. After a 4-byte header, a 4-byte count is
 * read, then that many records are read in sequence; each record moves a shared offset forward by
 * reference. ParseItems clears the list first, so calling it again replaces the items rather than
 * appending to them. Each descriptor reads its type, serial number and DFU type at fixed widths,
 * then two strings and a one-byte flag.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;

internal class DeviceList
{
	private const int HeaderSize = 4;
	private readonly List<DeviceDescriptor> _items = new List<DeviceDescriptor>();

	internal List<DeviceDescriptor> Items
	{
		get
		{
			return _items;
		}
	}

	internal DeviceList ParseItems(byte[] b)
	{
		// The offset starts past the 4-byte header, so the count occupies bytes 4 to 7 and the
		// first record starts at byte 8.
		int d = 4;
		Items.Clear();
		int e = IntReader.cwc(b, d);
		d += 4;
		for (int v = 0; v < e; v++)
		{
			// ItemReader.cwk advances d past each record, so the next record starts where the
			// previous one ended.
			Items.Add((DeviceDescriptor)ItemReader.cwk(b, ref d));
		}
		return this;
	}

	internal class DeviceDescriptor
	{
		private const int DeviceTypeSize = 4;
		private const int SerialNumberSize = 4;
		private const int DfuTypeSize = 2;
		private const int NameSize = 10;
		private const int LabelSize = 12;
		private const int EnabledSize = 1;
		private readonly DeviceType _deviceType;
		private readonly uint _serialNumber;
		private readonly DfuDeviceType _dfuType;
		private readonly string _name;
		private readonly string _label;
		private bool _isEnabled;

		internal DeviceType DeviceType
		{
			get
			{
				return _deviceType;
			}
		}

		internal uint SerialNumber
		{
			get
			{
				return _serialNumber;
			}
		}

		internal DfuDeviceType DfuType
		{
			get
			{
				return _dfuType;
			}
		}

		internal string Name
		{
			get
			{
				return _name;
			}
		}

		internal string Label
		{
			get
			{
				return _label;
			}
		}

		internal bool IsEnabled
		{
			get
			{
				return _isEnabled;
			}
			private set
			{
				_isEnabled = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DeviceDescriptor(byte[] b, ref int d)
		{
			_deviceType = (DeviceType)ByteReader.ctw(b, d);
			d += 4;
			_serialNumber = ByteReader.ctw(b, d);
			d += 4;
			_dfuType = (DfuDeviceType)ShortReader.cws(b, d);
			d += 2;
			// Each string is sliced from the current offset, and the offset is then advanced by a
			// separately computed amount.
			_name = ContextMap.ay.bad(StringDecoder.cwu(ByteSlicer.cwt(ContextMap.au.atk(), b, d, Module1.ri<int>(735305876)), new char[1]));
			d += Module1.rs<int>(1618260631);
			_label = ContextMap.ay.bad(StringDecoder.cwu(ByteSlicer.cwt(ContextMap.au.atk(), b, d, Module1.rs<int>(-446777178)), new char[1]));
			d += Module1.ru<int>(-1052947602);
			// Any nonzero byte is passed as true.
			ContextMap.bf.bet(this, b[d] != 0);
			d++;
		}
	}
}
