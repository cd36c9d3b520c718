/*
 * Reads a device table: a 4-byte header is skipped, then an Int32 count, then that many
 * variable-length entries. Parse and each DeviceEntry constructor share one offset by reference,
 * so every entry starts where the previous one ended.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using WelraNia.Bridge;

internal class DeviceList {

    private const int HeaderLength = 4;

    internal List<DeviceEntry> Devices => this._devices;

    /// <summary>
    /// Returns the same instance so the call can be chained. A count of zero or less leaves the
    /// list empty.
    /// </summary>
    internal DeviceList Parse(byte[] data) {
        int offset = HeaderLength;
        int count = BitConverter.ToInt32(data, offset);
        offset += 4;
        // Clearing first makes a repeated Parse replace the earlier entries instead of appending
        // to them.
        this._devices.Clear();
        for (int i = 0; i < count; i++) {
            this._devices.Add(new DeviceEntry(data, ref offset));
        }
        return this;
    }

    private readonly List<DeviceEntry> _devices = new List<DeviceEntry>();

    internal class DeviceEntry {
        private const int NameLengthSize = 2;
        private const int TypeSize = 2;
        private const int SerialLength = 6;
        private const int ProductNameLength = 9;

        private readonly string _name;
        internal string Name => this._name;

        private readonly DfuDevice.DfuDeviceType _deviceType;
        internal DfuDevice.DfuDeviceType DeviceType => this._deviceType;

        private readonly byte[] _serial;
        internal byte[] Serial => this._serial;

        private readonly string _manufacturer;
        internal string Manufacturer => this._manufacturer;

        private readonly string _productName;
        internal string ProductName => this._productName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeviceEntry(byte[] data, ref int offset) {
            _serial = new byte[SerialLength];

            int nameLength = BitConverter.ToUInt16(data, offset);
            offset = offset + NameLengthSize;
            _name = Strings.Normalize(StringDecoder.Decode(Encodings.Ascii.GetString(data, offset, nameLength), new char[1]));

            offset = offset + nameLength;
            _deviceType = (DfuDevice.DfuDeviceType)BitConverter.ToUInt16(data, offset);
            offset = offset + TypeSize;

            Array.Copy(data, offset, this._serial, 0, SerialLength);
            // Manufacturer is not read from the data; it is the 6 serial bytes formatted by
            // HexFormatter.
            _manufacturer = HexFormatter.Format(this._serial, 0, -1);
            offset = offset + SerialLength;

            _productName = Strings.Normalize(StringDecoder.Decode(Encodings.Ascii.GetString(data, offset, Module1.rk<int>(661840396)), new char[1]));
            offset = offset + Module1.rm<int>(-465642404);
        }
    }
}
