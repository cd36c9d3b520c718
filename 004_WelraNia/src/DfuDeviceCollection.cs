/*
 * Parses a binary probe response into a list of device records. Input skips a 4-byte header, reads
 * a 32-bit record count, then builds each record in turn from one offset passed by ref, so each
 * record starts where the previous one ended. Each record reads a length-prefixed UTF-16 name, a
 * 16-bit device type, 6 serial bytes shown as hex, and a 9-byte ASCII path. Text fields are cut at
 * the first null character.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WelraNia.Bridge.DfuDevice;

namespace WelraNia.Bridge.Messages.FirmwareUpdate;

internal class DfuDeviceProbeResultUpdate
{
    private readonly List<DfuDeviceProbeResultUpdate.DfuDeviceRecord> _records = new List<DfuDeviceProbeResultUpdate.DfuDeviceRecord>();

    internal List<DfuDeviceProbeResultUpdate.DfuDeviceRecord> Records
    {
        get { return _records; }
    }

    private const int HeaderSize = 4;
    internal DfuDeviceProbeResultUpdate Input(byte[] data)
    {
        int offset = HeaderSize;

        int count = BitConverter.ToInt32(data, offset);
        offset += sizeof(int);
        // Clearing first makes repeated Input calls replace the list rather than append to it; a
        // count of zero leaves it empty.
        Records.Clear();

        for(int i=0; i < count; i++) {
            Records.Add(new DfuDeviceRecord(data, ref offset));
        }

        return this;
    }

    internal class DfuDeviceRecord
    {
        private const int NameLengthSize = 2;
        private const int ShortFieldSize = 2;
        private const int SerialNumberSize = 6;
        private const int UsbPathSize = 9;

        private readonly string _displayName;
        private readonly DfuDeviceType _deviceType;
        private readonly byte[] _serialNumberRaw;
        private readonly string _serialNumber;
        private readonly string _usbPath;

        internal string DisplayName
        {
            get { return _displayName; }
        }

        internal DfuDeviceType DeviceType
        {
            get { return _deviceType; }
        }
        
        internal byte[] SerialNumberRaw
        {
            get { return _serialNumberRaw; }
        }
        internal string SerialNumber
        {
            get { return _serialNumber; }
        }
        internal string UsbPath
        {
            get { return _usbPath; }
        }
        
        internal DfuDeviceRecord(byte[] data, ref int offset) 
        {
            _serialNumberRaw = new byte[SerialNumberSize];

            // This prefix is a byte count, not a character count: a value of 10 yields 5 UTF-16
            // characters.
            int length = BitConverter.ToUInt16(data, offset);
            offset += NameLengthSize;
            // Splitting on a default char splits on '\0', so any padding after the first null is
            // dropped.
            _displayName = Encoding.Unicode.GetString(data, offset, length).Split(new char[1])[0];
            offset += length;
            _deviceType = (DfuDeviceType)BitConverter.ToUInt16(data, offset);
            offset += ShortFieldSize;
            Buffer.BlockCopy(data, offset, _serialNumberRaw, 0, SerialNumberSize);
            // The six bytes become hyphenated uppercase hex pairs, for example
            // "01-A2-03-B4-05-C6", which is 17 characters.
            _serialNumber = BitConverter.ToString(_serialNumberRaw);
            offset += SerialNumberSize;
            // The path always occupies 9 bytes in the stream whatever its text length; the offset
            // moves by the full 9 below.
            _usbPath = Encoding.ASCII.GetString(data, offset, UsbPathSize).Split(new char[1])[0];
            offset += UsbPathSize;
        }
    }
}
