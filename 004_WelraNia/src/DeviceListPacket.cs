using System;
using System.Collections.Generic;
using System.Text;

internal class DeviceListPacket {
    private const int CountLength = 4;
    internal List<DeviceListPacket.DeviceInfo> Devices {
        get {
            return devices;
        }
    }
    internal DeviceListPacket ReadDevices(byte[] data) {
        int offset = 4;
        int count = BitConverter.ToInt32(data, offset);
        offset += CountLength;
        Devices.Clear();
        for (int index = 0; index < count; index++) {
            Devices.Add(new DeviceListPacket.DeviceInfo(data, ref offset));
        }
        return this;
    }
    private readonly List<DeviceListPacket.DeviceInfo> devices = new List<DeviceListPacket.DeviceInfo>();
    internal class DeviceInfo {
        private const int DeviceTypeLength = 4;
        private const int SerialNumberLength = 4;
        private const int DfuTypeLength = 2;
        private const int ProductNameLength = 10;
        private const int HardwareRevisionLength = 12;
        private readonly WelraNia.Bridge.Device.DeviceType deviceType;
        private readonly uint serialNumber;
        private readonly WelraNia.Bridge.DfuDevice.DfuDeviceType dfuType;
        private readonly string productName;
        private readonly string hardwareRevision;
        internal WelraNia.Bridge.Device.DeviceType DeviceType {
            get {
                return deviceType;
            }
        }
        internal uint SerialNumber {
            get {
                return serialNumber;
            }
        }
        internal WelraNia.Bridge.DfuDevice.DfuDeviceType DfuType {
            get {
                return dfuType;
            }
        }
        internal string ProductName {
            get {
                return productName;
            }
        }
        internal string HardwareRevision {
            get {
                return hardwareRevision;
            }
        }
        internal DeviceInfo(byte[] data, ref int offset) {
            deviceType = (WelraNia.Bridge.Device.DeviceType)BitConverter.ToUInt32(data, offset);
            offset = offset + DeviceTypeLength;
            serialNumber = BitConverter.ToUInt32(data, offset);
            offset = offset + SerialNumberLength;
            dfuType = (WelraNia.Bridge.DfuDevice.DfuDeviceType)BitConverter.ToUInt16(data, offset);
            offset = offset + DfuTypeLength;
            productName = Encoding.ASCII.GetString(data, offset, ProductNameLength).TrimEnd(new char[1]).Trim();
            offset = offset + ProductNameLength;
            hardwareRevision = Encoding.ASCII.GetString(data, offset, HardwareRevisionLength).TrimEnd(new char[1]).Trim();
            offset = offset + HardwareRevisionLength;
        }
    }
}
