using System;
using System.Collections.Generic;
using System.Text;

internal class DeviceEntryList
{
    private const int CountSize = 4;

    internal List<DeviceEntry> Entries => entries; readonly List<DeviceEntry> entries = new List<DeviceEntry>();

    internal DeviceEntryList ParseEntries(byte[] b)
    {
        int offset = 4;
        int count = BitConverter.ToInt32(b, offset);
        offset += 4;
        Entries.Clear();
        for (int index = 0; index < count; ++index)
            Entries.Add(new DeviceEntry(b, ref offset));
        return this;
    }

    internal class DeviceEntry
    {
        private const int KindSize = 4;
        private const int SerialSize = 4;
        private const int DfuKindSize = 2;
        private const int ProductNameLength = 10;
        private const int SerialNumberLength = 12;

        private readonly WelraNia.Bridge.Device.DeviceType kind;
        private readonly uint serial;
        private readonly WelraNia.Bridge.DfuDevice.DfuDeviceType dfuKind;
        private readonly string productName;
        private readonly string serialNumber;

        internal WelraNia.Bridge.Device.DeviceType Kind => kind;
        internal uint Serial => serial;
        internal WelraNia.Bridge.DfuDevice.DfuDeviceType DfuKind => dfuKind;
        internal string ProductName => productName;
        internal string SerialNumber => serialNumber;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DeviceEntry(byte[] b, ref int offset)
        {
            kind = (WelraNia.Bridge.Device.DeviceType)BitConverter.ToUInt32(b, offset);
            offset += KindSize;
            serial = BitConverter.ToUInt32(b, offset);
            offset += SerialSize;
            dfuKind = (WelraNia.Bridge.DfuDevice.DfuDeviceType)BitConverter.ToInt16(b, offset);
            offset += DfuKindSize;
            productName = Encoding.UTF8.GetString(b, offset, ProductNameLength).TrimEnd('\0');
            offset += ProductNameLength;
            serialNumber = Encoding.UTF8.GetString(b, offset, SerialNumberLength).TrimEnd('\0');
            offset += SerialNumberLength;
        }
    }
}
