/*
 * Turns a byte buffer into a reusable list of 59-byte device records. ReadEntries takes the record
 * count from the four bytes at offset 4, clears the list, and lets each DeviceInfo constructor
 * read its fields and advance the shared offset by reference. The layout matches DeviceEntryList,
 * but the DFU type comes from the WelraNia.Bridge.DFUDevice namespace.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DFUDevice;

internal class DeviceInfoList
{
    private const int HeaderSize = 4;

    internal List<DeviceInfo> Entries => _entries;

    internal DeviceInfoList ReadEntries(byte[] b)
    {
        int i = 0;
        int offset = HeaderSize;
        // Uses machine byte order; a negative or zero count yields an empty list.
        int n = BitConverter.ToInt32(b, offset);
        offset += HeaderSize;
        Entries.Clear();
        while (i < n)
        {
            // The first record starts at offset 8 and each later one 59 bytes further on: 4 type,
            // 4 code, 2 DFU type, 16 label, 32 caption and 1 flag byte.
            Entries.Add(new DeviceInfo(b, ref offset));
            i++;
        }
        return this;
    }
    private readonly List<DeviceInfo> _entries = new List<DeviceInfo>();

    internal class DeviceInfo
    {
        private const int TypeSize = 4;
        private const int CodeSize = 4;
        private const int DfuTypeSize = 2;
        private const int LabelLength = 16;
        private const int CaptionLength = 32;

        private readonly DeviceType _type;
        private readonly uint _code;
        private readonly DFUDeviceType _dfuType;
        private readonly string _label;
        private readonly string _caption;
        private bool _isEnabled;

        internal DeviceType Type => _type;

        internal uint Code => _code;

        internal DFUDeviceType DfuType => _dfuType;

        internal string Label => _label;

        internal string Caption => _caption;

        internal bool IsEnabled
        {
            get => _isEnabled;
            private set => _isEnabled = value;
        }

        internal DeviceInfo(byte[] b, ref int offset)
        {
            _type = (DeviceType)BitConverter.ToUInt32(b, offset);
            offset += TypeSize;
            _code = BitConverter.ToUInt32(b, offset);
            offset += CodeSize;
            _dfuType = (DFUDeviceType)BitConverter.ToUInt16(b, offset);
            offset += DfuTypeSize;
            _label = Encoding.UTF8.GetString(b, offset, LabelLength).TrimEnd('\0').ToString();
            offset += LabelLength; // 16 caracters
            // The caption also loses leading and trailing whitespace, which the label keeps.
            _caption = Encoding.UTF8.GetString(b, offset, CaptionLength).TrimEnd('\0').ToString().Trim();
            offset += CaptionLength;
            // Any nonzero byte sets the flag.
            IsEnabled = b[offset] != 0;
            offset++;
        }
    }
}
