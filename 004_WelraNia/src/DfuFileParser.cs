/*
 * Turns a firmware file's bytes into a list of image entries. Parse skips a 4-byte header, reads a
 * 32-bit entry count, then builds that many DfuImageEntry objects. Each entry reads its fields
 * from one shared offset passed by ref and leaves it at the start of the next entry. Parse returns
 * the same instance, so Entries can be read straight after the call.
 */
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// разбор файла прошивки
/// </summary>
internal class DfuFileParser
{
    private const int HeaderSize = 4;

    private readonly List<DfuImageEntry> _entries = new List<DfuImageEntry>();

    internal List<DfuImageEntry> Entries
    {
        get { return _entries; }
    }

    internal DfuFileParser Parse(byte[] data)
    {
        int offset = HeaderSize;
        int count = BitConverter.ToInt32(data, offset);
        offset += sizeof(int);
        // Clearing here keeps a second Parse call from adding to the entries of the first.
        _entries.Clear();
        for (int i = 0; i < count; i++)
        {
            _entries.Add(new DfuImageEntry(data, ref offset));
        }
        return this;
    }

    /// <summary>
    /// образ прошивки в файле
    /// </summary>
    internal class DfuImageEntry
    {
        private const int LengthSize = 2;
        private const int DeviceTypeSize = 2;
        private const int DataSize = 6;
        private const int DescriptionLength = 9;

        internal string Name { get; }
        internal WelraNia.Bridge.DfuDevice.DfuDeviceType DeviceType { get; }
        internal byte[] Data { get; }
        internal string DataText { get; }
        internal string Description { get; }

        /// <summary>
        /// An entry is a 2-byte name length, the name, a 2-byte device type, 6 data bytes and 9
        /// description bytes, so it spans 19 bytes plus the name length; a 5-byte name gives 24
        /// bytes.
        /// </summary>
        internal DfuImageEntry(byte[] data, ref int offset)
        {
            Data = new byte[DataSize];
            int nameLength = BitConverter.ToUInt16(data, offset);
            offset += LengthSize;
            Name = Encoding.ASCII.GetString(data, offset, nameLength).Trim('\0').Trim();
            offset += nameLength;
            DeviceType = (WelraNia.Bridge.DfuDevice.DfuDeviceType)BitConverter.ToUInt16(data, offset);
            offset += DeviceTypeSize;
            Array.Copy(data, offset, Data, 0, DataSize);
            DataText = Packet.ToHexString(Data, 0, -1);
            offset += DataSize;
            Description = Encoding.ASCII.GetString(data, offset, DescriptionLength).Trim('\0').Trim();
            offset += DescriptionLength;
        }
    }
}
