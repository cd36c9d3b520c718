/*
 * Decodes a device-list frame into a reused list of DeviceRecord objects. Parse skips four bytes,
 * reads a record count, clears Records and builds that many records in turn. Each DeviceRecord
 * constructor advances the shared index by ref, so the next record starts where the previous one
 * ended.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WelraNia;
using WelraNia.Bridge;
using WelraNia.Bridge.CurveData;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Serializer;
using WelraNia.SharedDataStructure;
using WelraNia.Source;
using WelraNia.UI_data_sources;
using WelraNia.Widget;
using Microsoft.Win32;

internal class RecordParser {
    private const int HeaderSize = 4;

    internal List<RecordParser.DeviceRecord> Records {
        get {
            return _records;
        }
    }

    internal RecordParser Parse(byte[] b) {
        int index = 4;
        // The count is read in machine byte order, and a zero or negative count leaves Records
        // empty.
        int count = BitConverter.ToInt32(b, index);
        index += 4;
        // Each call replaces the previous contents of the same list rather than appending to them.
        Records.Clear();
        for (int num = 0; num < count; num++) {
            Records.Add(new DeviceRecord(b, ref index));
        }
        return this;
    }

    private readonly List<DeviceRecord> _records = new List<DeviceRecord>();

    internal class DeviceRecord {
        private const int TypeSize = 4;
        private const int IdSize = 4;
        private const int ReservedSize = 2;
        private const int ProductNameSize = 10;
        private const int SerialNumberSize = 12;
        private const int DfuTypeSize = 1;
        private readonly DeviceType _deviceType;
        private readonly uint _id;
        private readonly DfuDeviceType _dfuType;
        private readonly string _productName;
        private readonly string _serialNumber;
        private bool _connected;

        internal DeviceType DeviceType {
            get {
                return _deviceType;
            }
        }

        internal uint Id {
            get {
                return _id;
            }
        }

        internal DfuDeviceType DfuType {
            get {
                return _dfuType;
            }
        }

        internal string ProductName {
            get {
                return _productName;
            }
        }

        internal string SerialNumber {
            get {
                return _serialNumber;
            }
        }

        internal bool Connected {
            get {
                return _connected;
            }
            private set {
                _connected = value;
            }
        }

        /// <summary>
        /// Each record takes 37 bytes: 4 type, 4 id, 2 status, 10 name, 12 serial, 4 skipped and 1
        /// DFU type. With two records, the second one starts at offset 8 + 37 = 45.
        /// </summary>
        internal DeviceRecord(byte[] b, ref int indx) {
            _deviceType = (DeviceType)BitConverter.ToUInt32(b, indx);
            indx += 4;
            _id = BitConverter.ToUInt32(b, indx);
            indx += 4;
            // Only the first of the two status bytes sets Connected.
            Connected = (b[indx] != 0);
            indx += 2;
            // Ten bytes of UTF-16 hold five characters, and Trim(new char[1]) strips NUL padding
            // from both ends.
            _productName = Encoding.Unicode.GetString(b, indx, 10).Trim(new char[1]);
            indx += 10;
            _serialNumber = Encoding.Unicode.GetString(b, indx, 12).Trim(new char[1]);
            indx += 12;
            indx += 4;
            _dfuType = (DfuDeviceType)b[indx];
            indx += 1;
        }
    }
}
