using System;
using System.Collections.Generic;
using System.Text;
using WelraNia.Bridge.DfuDevice;

class DeviceList
{
    const int HeaderSize = 4;

    internal List<DeviceInfo> Entries => entries;
    private readonly List<DeviceInfo> entries = new List<DeviceInfo>();

    internal DeviceList Deserialize(byte[] b)
    {
        int i, d = HeaderSize;
        int c = BitConverter.ToInt32(b, d);
        d += sizeof(int);

        Entries.Clear();
        for (i = 0; i < c;)
        {
            Entries.Add(new DeviceInfo(b, ref d));
            i++;
        }

        return this;
    }


    internal class DeviceInfo
    {
        const int DeviceTypeSize = 4;
        const int SerialNumberSize = 4;
        const int DfuTypeSize = 2;
        const int LabelSize = 10;
        const int NameSize = 12;

        readonly WelraNia.Bridge.Device.DeviceType deviceType;
        readonly uint serialNumber;
        readonly DfuDeviceType dfuType;
        readonly string label;
        readonly string name;

        internal WelraNia.Bridge.Device.DeviceType DeviceType => deviceType;
        internal uint SerialNumber => serialNumber;
        internal DfuDeviceType DfuType => dfuType;
        internal string Label => label;
        internal string Name => name;

        internal DeviceInfo(byte[] b, ref int d)
        {
            deviceType = (WelraNia.Bridge.Device.DeviceType)BitConverter.ToInt32(b, d);
            d += DeviceTypeSize;
            serialNumber = BitConverter.ToUInt32(b, d);
            d += SerialNumberSize;

            dfuType = (DfuDeviceType)BitConverter.ToInt16(b, d);
            d += DfuTypeSize;
            label = Encoding.ASCII.GetString(b, d, LabelSize).TrimEnd('\0').Trim();
            d += LabelSize;

            name = Encoding.ASCII.GetString(b, d, NameSize).TrimEnd('\0').Trim();
            d += NameSize;
        }
    }
}
