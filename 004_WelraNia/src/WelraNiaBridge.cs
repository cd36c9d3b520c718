/*
 * Decodes byte buffers that share a 4-byte leading header: MessageDecoder reads one kind byte, and
 * DeviceListParser reads a device count followed by that many fixed-size entries. Both Parse
 * methods fill the object's own state and return it, so a call can be chained straight into a
 * property read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;

internal class MessageDecoder
{
    internal Level Kind { get { return kind_; } private set { kind_ = value; } }

    internal MessageDecoder Parse(byte[] buffer)
    {
        // The kind is the single byte directly after the 4-byte header.
        int offset = 4;
        Kind = (Level)buffer[offset];

        return this;
    }

    private Level kind_;
}

internal class DeviceListParser
{
    private const int requestLength = 4;

    internal List<DeviceEntry> Entries { get { return addonDeviceList; } }

    internal DeviceListParser Parse(byte[] buffer)
    {
        // An Int32 count follows the header at offset 4, so the first entry starts at offset 8.
        int offset = requestLength;
        int length = BitConverter.ToInt32(buffer, offset);
        offset += sizeof(int);

        // The list is reused, so each Parse replaces the previous result instead of appending to
        // it.
        Entries.Clear();
        for(int iItem = 0; iItem < length; ++iItem)
            Entries.Add(new DeviceEntry(buffer, ref offset));

        return this;
    }

    private readonly List<DeviceEntry> addonDeviceList = new List<DeviceEntry>();

    internal class DeviceEntry 
    {
        private const int deviceTypeLength = 4;
        private const int idLength = 4;
        private const int dfuTypeLength = 2;
        private const int nameLength = 10;
        private const int pathLength = 12;

        internal DeviceType DeviceType { get { return deviceType_; } }
        internal uint Id { get { return productId_; } }
        internal DfuDeviceType DfuType { get { return dfuDevice_; } }
        internal string Name { get { return aircraftModelPath_; } }
        internal string Path { get { return aircraftInjectionModelPath_; } }

        /// <summary>
        /// Each entry consumes 4+4+2+10+12 = 32 bytes and advances the caller's offset, so entries
        /// are read back to back; the first spans bytes 8 to 39.
        /// </summary>
        internal DeviceEntry(byte[] buffer, ref int offset)
        {
            deviceType_ = (DeviceType)BitConverter.ToUInt32(buffer, offset);
            offset += deviceTypeLength;

            productId_ = BitConverter.ToUInt32(buffer, offset);
            offset += idLength;

            dfuDevice_ = (DfuDeviceType)BitConverter.ToInt16(buffer, offset);
            offset += dfuTypeLength;

            // The lengths are byte counts in UTF-16, so 10 bytes give 5 characters, and trailing
            // NUL padding is trimmed.
            aircraftModelPath_ = Encoding.Unicode.GetString(buffer,
                offset,
                nameLength).TrimEnd(new Char[] {'\0'});
            offset += nameLength;

            // Twelve bytes give 6 UTF-16 characters.
            aircraftInjectionModelPath_ = Encoding.Unicode.GetString(buffer,
                offset,
                pathLength).TrimEnd(new Char[] {'\0'});
            offset += pathLength;
        }

        readonly private DeviceType deviceType_;
        readonly private uint productId_;
        readonly private DfuDeviceType dfuDevice_;
        readonly private string aircraftModelPath_;
        readonly private string aircraftInjectionModelPath_;
    }
}
