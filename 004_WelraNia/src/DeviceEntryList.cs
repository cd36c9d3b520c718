/*
 * Parses a byte buffer into a list of fixed-size device records. ReadEntries reads a 32-bit count
 * at offset 4 and passes one shared offset by reference to each DeviceEntry constructor, which
 * reads its fields in order and moves the offset past its 59-byte record. The list is cleared
 * first, so each call replaces earlier contents.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;

internal class DeviceEntryList
{
    private const int HeaderSize = 4;

    internal List<DeviceEntry> Entries => _entries;

    internal DeviceEntryList ReadEntries(byte[] b)
    {
        int i = 0;
        int offset = HeaderSize;
        // BitConverter reads in the machine's byte order; a count of zero or less skips the loop
        // and leaves the list empty.
        int n = BitConverter.ToInt32(b, offset);
        offset += HeaderSize;
        Entries.Clear();
        while (i < n)
        {
            // Example: with a count of 2, records start at offsets 8 and 67, so the buffer needs
            // at least 126 bytes; a shorter buffer throws partway and keeps the records already
            // added.
            Entries.Add(new DeviceEntry(b, ref offset));
            i++;
        }
        return this;
    }
    private readonly List<DeviceEntry> _entries = new List<DeviceEntry>();

    internal class DeviceEntry
    {
        private const int TypeSize = 4;
        private const int CodeSize = 4;
        private const int DfuTypeSize = 2;
        private const int LabelLength = 16;
        private const int CaptionLength = 32;

        private readonly DeviceType _type;
        private readonly uint _code;
        private readonly DfuDeviceType _dfuType;
        private readonly string _label;
        private readonly string _caption;
        private bool _isEnabled;

        internal DeviceType Type => _type;

        internal uint Code => _code;

        internal DfuDeviceType DfuType => _dfuType;

        internal string Label => _label;

        internal string Caption => _caption;

        internal bool IsEnabled
        {
            get => _isEnabled;
            private set => _isEnabled = value;
        }

        internal DeviceEntry(byte[] b, ref int offset)
        {
            _type = (DeviceType)BitConverter.ToUInt32(b, offset);
            offset += TypeSize;
            _code = BitConverter.ToUInt32(b, offset);
            offset += CodeSize;
            _dfuType = (DfuDeviceType)BitConverter.ToUInt16(b, offset);
            offset += DfuTypeSize;
            // The span is 16 bytes, not 16 characters, and only trailing NUL padding is removed.
            _label = Encoding.UTF8.GetString(b, offset, LabelLength).TrimEnd('\0').ToString();
            offset += LabelLength; // 16 caracters
            _caption = Encoding.UTF8.GetString(b, offset, CaptionLength).TrimEnd('\0').ToString().Trim();
            offset += CaptionLength;
            // Any nonzero byte means enabled.
            IsEnabled = b[offset] != 0;
            offset++;
        }
    }
}
