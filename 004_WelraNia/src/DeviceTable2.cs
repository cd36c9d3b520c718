/*
 * Decodes a byte buffer into fixed-size device records; Parse reads a count, then passes one
 * offset by reference through each DeviceDescriptor constructor, which moves it past its fields,
 * so records are read strictly in order.
 */
using System.Collections.Generic;
using Bridge;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DFUDevice;

class DeviceTable2
{
    const int FOOTPRINT_LENGTH = 4;

    internal List<DeviceDescriptor> Entries { get; } = new List<DeviceDescriptor>();

    internal DeviceTable2 Parse(byte[] b)
    {
        // Clearing first makes a repeated Parse replace the entries; a count of zero or less
        // leaves the list empty.
        Entries.Clear();

        // The first four bytes are skipped; the count is at offset 4 and records begin at 8.
        var d = FOOTPRINT_LENGTH;
        var l = Util.ToInt32(b, d);
        d += FOOTPRINT_LENGTH;

        for (var i = 0; i < l; i++)
        {
            Entries.Add(new DeviceDescriptor(b, ref d));
        }

        return this;
    }

    internal class DeviceDescriptor
    {
        private const int DEVICE_TYPE_LENGTH = 4;
        private const int CID_LENGTH = 4;
        private const int DEVICE_TYPE_LANGTH = 2;
        private const int NAME_LENGTH = 16;
        private const int DESCRIPTION_LENGTH = 32;
        private const int ENABLED_FLAG_LENGTH = 1;

        internal DeviceType Kind { get; }
        internal uint Id { get; }
        internal DFUDeviceType DfuType { get; }
        internal string Name { get; }
        internal string Description { get; }
        internal bool IsEnabled { get; private set; } = false;

        /// <summary>
        /// Each record is 4+4+2+16+32+1 = 59 bytes, so two records start at offsets 8 and 67.
        /// </summary>
        internal DeviceDescriptor(byte[] b, ref int d)
        {
            Kind = (DeviceType)Util.ToInt32(b, d);
            d += DEVICE_TYPE_LENGTH;
            Id = Util.ToUInt32(b, d);
            d += CID_LENGTH;
            DfuType = (DFUDeviceType)Util.ToInt16(b, d);
            d += DEVICE_TYPE_LANGTH;
            // Text after the first NUL is dropped.
            Name = System.Text.Encoding.ASCII
                .GetString(b, d, NAME_LENGTH)
                .Split('\0')[0];
            d += NAME_LENGTH;
            Description = System.Text.Encoding.ASCII.GetString(b, d, DESCRIPTION_LENGTH).Split('\0')[0].Trim();
            d += DESCRIPTION_LENGTH;
            IsEnabled = b[d] != 0;
            d += ENABLED_FLAG_LENGTH;
        }
    }
}
