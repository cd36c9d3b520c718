/*
 * Turns a byte buffer into a list of USB device records. ParseDevices reads the entry count, then
 * passes one shared index by reference to each UsbDeviceInfo constructor. Each constructor reads
 * its fields in order and moves the index to the next entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;

// Binary layout:
//   [0:4]    not read
//   [4:8]    device count
// Per entry:
//   [0:4]    Type
//   [4:8]    SerialNumber
//   [8:10]   DfuType
//   [10:20]  ProductName
//   [20:32]  Description

internal class UsbDeviceInfoList
{
    private const int _CountLengthFourBytes = 4;

    internal List<UsbDeviceInfo> Devices => _devices;
    private readonly List<UsbDeviceInfo> _devices = new List<UsbDeviceInfo>();

    internal UsbDeviceInfoList ParseDevices(byte[] b)
    {
        var index = 4;
        // BitConverter reads in the machine's byte order, so the buffer must match it.
        var length = BitConverter.ToInt32(b, index);
        index += _CountLengthFourBytes;
        // Clearing first makes each call replace, not append to, earlier results.
        Devices.Clear();
        // A zero or negative count leaves the list empty. Each entry uses 32 bytes, so a count of
        // 3 ends at index 8 + 96 = 104.
        for (var i = 0; i < length; i++)
        {
            Devices.Add(new UsbDeviceInfo(b, ref index));
        }
        return this;
    }

    internal class UsbDeviceInfo
    {
        private const int _TypeLengthFourBytes = 4;
        private const int _SerialNumberLengthFourBytes = 4;
        private const int _DfuTypeLengthTwoBytes = 2;
        private const int _ProductNameLength = 10;
        private const int _DescriptionLength = 12;

        internal DeviceType Type => _type;
        private readonly DeviceType _type;
        internal uint SerialNumber => _serialNumber;
        private readonly uint _serialNumber;
        internal DfuDeviceType DfuType => _dfuType;
        private readonly DfuDeviceType _dfuType;

        internal string ProductName => _productName;
        private readonly string _productName;
        internal string Description => _description;
        private readonly string _description;

        /// <summary>
        /// Consumes exactly 32 bytes from index and leaves it at the next entry, e.g. 8 becomes 40.
        /// </summary>
        internal UsbDeviceInfo(byte[] b, ref int index)
        {
            _type = (DeviceType)BitConverter.ToUInt32(b, index); index += _TypeLengthFourBytes;
            _serialNumber = BitConverter.ToUInt32(b, index); index += _SerialNumberLengthFourBytes;
            _dfuType = (DfuDeviceType)BitConverter.ToUInt16(b, index); index += _DfuTypeLengthTwoBytes;
            // Text is decoded from a copy of the buffer's tail, and NUL padding is trimmed from
            // both ends.
            _productName = Encoding.UTF8.GetString(b.Skip(index).ToArray(), 0, _ProductNameLength).Trim('\0'); index += _ProductNameLength;
            _description = Encoding.UTF8.GetString(b.Skip(index).ToArray(), 0, _DescriptionLength).Trim('\0'); index += _DescriptionLength;
        }
    }
}
