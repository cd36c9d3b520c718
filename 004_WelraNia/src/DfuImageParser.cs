/*
 * Decodes a list of image entries from a byte array. Parse skips a 4-byte header and reads an
 * entry count. It then builds each ImageEntry from the same array, and each constructor advances
 * the shared offset past what it consumed. The parser owns the Entries list and refills it on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WelraNia.Bridge;


internal class DfuImageParser
{
    private const int HeaderLength = 4;

    private readonly List<ImageEntry> _entries = new List<ImageEntry>();


    internal List<ImageEntry> Entries { get { return _entries; } }


    internal DfuImageParser Parse(byte[] byteField)
    {
        var index = HeaderLength;

        var count = BitConverter.ToInt32(byteField, index);
        index += sizeof(int);

        // The list is cleared before the loop, so if a read runs past the array's end and throws,
        // Entries keeps only the entries completed so far.
        Entries.Clear();

        for (var indexEntry = 0; indexEntry < count; ++indexEntry)
        {
            Entries.Add(new ImageEntry(byteField, ref index));
        }

        return this;
    }


    internal class ImageEntry
    {
        private const int NameLengthSize = 2;
        private const int DeviceTypeSize = 2;
        private const int AddressLength = 6;
        private const int LabelLength = 9;

        private readonly string _name;
        private readonly DfuDevice.DfuDeviceType _deviceType;
        private readonly byte[] _address;
        private readonly string _description;
        private readonly string _label;


        /// <summary>
        /// Reads a 2-byte name length, that many name bytes, a 2-byte device type, 6 address bytes
        /// and a 9-byte label; a name length of 5 therefore moves index forward by 24.
        /// </summary>
        internal ImageEntry(byte[] byteField, ref int index)
        {
            _address = new byte[AddressLength];

            int nameLength = BitConverter.ToUInt16(byteField, index);
            index += NameLengthSize;

            // Trailing NUL padding is dropped first, then surrounding whitespace is trimmed.
            _name = Encoding.ASCII.GetString(byteField, index, nameLength).TrimEnd('\0').Trim();
            index += nameLength;

            _deviceType = (DfuDevice.DfuDeviceType)BitConverter.ToUInt16(byteField, index);
            index += DeviceTypeSize;

            Array.Copy(byteField, index, Address, 0, AddressLength);
            _description = HexFormat.ToHexString(Address, 0, -1);
            index += AddressLength;

            _label = Encoding.ASCII.GetString(byteField, index, LabelLength).TrimEnd('\0').Trim();
            index += LabelLength;
        }


        internal string Name { get { return _name; } }

        internal DfuDevice.DfuDeviceType DeviceType { get { return _deviceType; } }

        internal byte[] Address { get { return _address; } }

        internal string Description { get { return _description; } }

        internal string Label { get { return _label; } }
    }
}
