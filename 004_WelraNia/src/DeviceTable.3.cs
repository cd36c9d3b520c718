using System;
using System.Collections.Generic;
using System.Text;

using System.Runtime.CompilerServices;

internal class DeviceTable
{
    const Int32 DataOffset = 4;
    internal List<DeviceInfo> Devices
    {
        get
        {
            return this.devices;
        }
    }

    internal DeviceTable ParseDevices(byte[] b)
    {
        Int32 d = DataOffset;
        // The count is an Int32 at offset 4, and device records start at offset 8. A count of zero
        // or less leaves the list empty.
        Int32 count = BitConverter.ToInt32(b, d);
        d += 4;

        // Clearing first makes each parse replace the previous list instead of adding to it.
        this.Devices.Clear();

        for (Int32 a = 0; a < count; a++)
        {
            // Each record takes 32 bytes (4+4+2+10+12), so device n starts at 8 + 32n. For
            // example, the third device starts at 72.
            this.Devices.Add(new DeviceInfo(b, ref d));
        }

        return this;
    }

    readonly List<DeviceInfo> devices =
    new List<DeviceInfo>();
    internal class DeviceInfo
    {
        const Int32 TypeLength = 4;
        const Int32 SerialLength = 4;
        const Int32 DfuTypeLength = 2;
        const Int32 PrimaryNameLength = 10;
        const Int32 SecondaryNameLength = 12;
        readonly WelraNia.Bridge.Device.DeviceType deviceType;
        readonly UInt32 serialNumber;
        readonly WelraNia.Bridge.DfuDevice.DfuDeviceType dfuType;
        readonly String primaryName;
        readonly String secondaryName;
        internal WelraNia.Bridge.Device.DeviceType DeviceType
        {
            get
            {
                return this.deviceType;
            }
        }
        internal UInt32 SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
        }
        internal WelraNia.Bridge.DfuDevice.DfuDeviceType DfuType
        {
            get
            {
                return this.dfuType;
            }
        }
        internal String PrimaryName
        {
            get
            {
                return this.primaryName;
            }
        }

        internal String SecondaryName
        {
            get
            {
                return this.secondaryName;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeviceInfo(Byte[] b, ref Int32 d)
        {
            this.deviceType = (WelraNia.Bridge.Device.DeviceType)BitConverter.ToUInt32(b, d);
            d += TypeLength;

            this.serialNumber = BitConverter.ToUInt32(b, d);
            d += SerialLength;

            this.dfuType = (WelraNia.Bridge.DfuDevice.DfuDeviceType)BitConverter.ToUInt16(b, d);
            d += DfuTypeLength;

            // TrimEnd with a one-element char array strips trailing NUL padding, and Trim then
            // strips surrounding whitespace.
            this.primaryName = Encoding.ASCII.GetString(b, d, PrimaryNameLength).TrimEnd(new Char[1]).Trim();
            d += PrimaryNameLength;

            this.secondaryName = Encoding.ASCII.GetString(b, d, SecondaryNameLength).TrimEnd(new Char[1]).Trim();
            d += SecondaryNameLength;
        }
    }
}
