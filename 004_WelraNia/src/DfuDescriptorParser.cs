/*
 * Decodes a binary device list into DfuDeviceInfo records: Parse skips a 4-byte header, reads an
 * entry count, then lets each record's constructor read its own fields and advance a shared offset
 * passed by reference. Records must therefore be read strictly in order, and the list is cleared
 * and refilled on every call.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal class DfuDescriptorParser
{
	private const int CountOffset = 4;

	private readonly List<DfuDeviceInfo> _entries = new List<DfuDeviceInfo>();

	internal List<DfuDeviceInfo> Entries
	{
		get
		{
			return _entries;
		}
	}

	/// <summary>
	/// Multi-byte fields use the platform's byte order. A count of zero or less leaves the list
	/// empty, and a buffer that is too short throws after earlier entries have already been added.
	/// </summary>
	internal DfuDescriptorParser Parse(byte[] b)
	{
		int offset = CountOffset;
		Entries.Clear();
		int count = BitConverter.ToInt32(b, offset);
		offset += sizeof(int);
		for (int i = 0; i < count; i++)
		{
			Entries.Add(new DfuDeviceInfo(b, ref offset));
		}
		return this;
	}

	internal class DfuDeviceInfo
	{
		private const int LengthFieldSize = 2;

		private const int DeviceTypeSize = 2;

		private const int AddressSize = 6;

		private const int ProductSize = 9;

		private readonly string _name;

		private readonly WelraNia.Bridge.DfuDevice.DfuDeviceType _deviceType;

		private readonly byte[] _address;

		private readonly string _manufacturer;

		private readonly string _product;

		internal string Name
		{
			get
			{
				return _name;
			}
		}

		internal WelraNia.Bridge.DfuDevice.DfuDeviceType DeviceType
		{
			get
			{
				return _deviceType;
			}
		}

		internal byte[] Address
		{
			get
			{
				return _address;
			}
		}

		internal string Manufacturer
		{
			get
			{
				return _manufacturer;
			}
		}

		internal string Product
		{
			get
			{
				return _product;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal DfuDeviceInfo(byte[] b, ref int d)
		{
			_address = new byte[6];
			int chCount = BitConverter.ToUInt16(b, d);
			d += 2;
			_name = Encoding.ASCII.GetString(b, d, chCount).TrimEnd(new char[1]).Trim();
			d += chCount;
			_deviceType = (WelraNia.Bridge.DfuDevice.DfuDeviceType)BitConverter.ToUInt16(b, d);
			d += 2;
			Array.Copy(b, d, Address, 0, 6);
			// Manufacturer holds the address as hyphenated hex pairs, such as "0A-1B-2C-3D-4E-5F".
			_manufacturer = BitConverter.ToString(Address);
			d += 6;
			_product = Encoding.ASCII.GetString(b, d, ProductSize).TrimEnd(new char[1]).Trim();
			d += ProductSize;
		}
	}
}
