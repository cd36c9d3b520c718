/*
 * Parses a device-list message. After the four-byte header comes a 32-bit count, then that many
 * fixed 32-byte device records. The nested Device constructor reads each record in turn and moves
 * a shared position forward, so the records are read back to back. Each Input call clears and
 * refills UsbDevices on the same instance, so the list always matches the latest message.
 */
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;
using System;
using System.Collections.Generic;
using System.Text;

namespace WelraNia.Bridge.Messages
{
    internal class DeviceUpdate
    {
        internal class Device
        {
            private const int SIZE_DEV_TYPE = 4;
            private const int SIZE_DEV_SUB_TYPE = 4;
            private const int SIZE_DFU_TYPE = 2;
            private const int SIZE_FIRMWARE_VERSION = 10;
            private const int SIZE_SERIAL_NUMBER = 12;

            internal DeviceType DevType { get; }
            internal uint DevSubType { get; }
            internal DfuDeviceType DfuType { get; }
            internal string FirmwareVersion { get; }
            internal string SerialNumber { get; }

            /// <summary>
            /// Reads one record of 4 + 4 + 2 + 10 + 12 = 32 bytes starting at pos and leaves pos
            /// just past it, ready for the next record. Both strings are ASCII with trailing NULs
            /// and surrounding spaces removed.
            /// </summary>
            internal Device(byte[] bytes, ref int pos)
            {
                DevType = (DeviceType)BitConverter.ToUInt32(bytes, pos);
                pos += SIZE_DEV_TYPE;

                DevSubType = BitConverter.ToUInt32(bytes, pos);
                pos += SIZE_DEV_SUB_TYPE;

                DfuType = (DfuDeviceType)BitConverter.ToUInt16(bytes, pos);
                pos += SIZE_DFU_TYPE;

                FirmwareVersion = Encoding.ASCII.GetString(bytes, pos, SIZE_FIRMWARE_VERSION).TrimEnd('\0').Trim();
                pos += SIZE_FIRMWARE_VERSION;

                SerialNumber = Encoding.ASCII.GetString(bytes, pos, SIZE_SERIAL_NUMBER).TrimEnd('\0').Trim();
                pos += SIZE_SERIAL_NUMBER;
            }
        }

        private const int SIZE_DEVICE_COUNT = 4;

        internal List<Device> UsbDevices { get; } = new List<Device>();

        internal DeviceUpdate Input(byte[] bytes)
        {
            int pos = 4;

            // A zero or negative count leaves the list empty. A count higher than the records
            // present makes BitConverter or GetString throw once reading passes the array end.
            int deviceCount = BitConverter.ToInt32(bytes, pos);
            pos += SIZE_DEVICE_COUNT;

            // The list is reused, so clearing it first keeps devices from an earlier message out
            // of the new result.
            UsbDevices.Clear();
            for (int n = 0; n < deviceCount; n++)
            {
                UsbDevices.Add(new Device(bytes, ref pos));
            }

            return this;
        }
    }
}
