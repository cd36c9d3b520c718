/*
 * Parses a device list message into a table of fixed-size device records. ReadEntries skips a
 * 4-byte header, reads a 32-bit record count, then builds each record in turn. Each DeviceRecord
 * constructor reads its fields at a shared offset passed by ref and moves that offset forward. The
 * same list is cleared and refilled on each call, so Entries always shows the latest message.
 */
using System;
using System.Collections.Generic;
using System.Text;

using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;

/// <summary>
/// Table of the devices reported by the bridge.
/// </summary>
internal class DeviceTable
{
    private const int HeaderSize = 4;

    private readonly List<DeviceRecord> entries = new List<DeviceRecord>();

    /// <summary>
    /// Devices read from the last message.
    /// </summary>
    internal List<DeviceRecord> Entries
    {
        get { return entries; }
    }

    /// <summary>
    /// Fills the table from a device list message.
    /// </summary>
    internal DeviceTable ReadEntries(byte[] b)
    {
        int offset = HeaderSize;
        // Clearing first stops records from an earlier message staying mixed in with the new ones.
        Entries.Clear();
        // BitConverter reads in the machine's byte order; the count sits at bytes 4 to 7, and the
        // first record starts at byte 8.
        int count = BitConverter.ToInt32(b, offset);
        offset += 4;
        for (int i = 0; i < count; i++)
        {
            // Because offset is passed by ref, each record starts where the previous one ended:
            // the second record starts at 8 + 33 = 41.
            Entries.Add(new DeviceRecord(b, ref offset));
        }
        return this;
    }

    /// <summary>
    /// A single device entry of the table.
    /// </summary>
    internal class DeviceRecord
    {
        /// <summary>
        /// The field sizes add up to 33 bytes per record: 4 + 4 + 2 + 10 + 12 + 1.
        /// </summary>
        private const int KindSize = 4;
        private const int SerialNumberSize = 4;
        private const int DfuModeSize = 2;
        private const int TitleSize = 10;
        private const int LabelSize = 12;
        private const int IsEnabledSize = 1;

        private readonly DeviceType kind;
        private readonly uint serialNumber;
        private readonly DfuDeviceType dfuMode;
        private readonly string title;
        private readonly string label;
        private bool isEnabled;

        internal DeviceType Kind
        {
            get { return kind; }
        }

        internal uint SerialNumber
        {
            get { return serialNumber; }
        }

        internal DfuDeviceType DfuMode
        {
            get { return dfuMode; }
        }

        internal string Title
        {
            get { return title; }
        }

        internal string Label
        {
            get { return label; }
        }

        internal bool IsEnabled
        {
            get { return isEnabled; }
            private set { isEnabled = value; }
        }

        /// <summary>
        /// Reads one entry and advances the offset past it.
        /// </summary>
        internal DeviceRecord(byte[] b, ref int offset)
        {
            kind = (DeviceType)BitConverter.ToUInt32(b, offset);
            offset += KindSize;
            serialNumber = BitConverter.ToUInt32(b, offset);
            offset += SerialNumberSize;
            dfuMode = (DfuDeviceType)BitConverter.ToUInt16(b, offset);
            offset += DfuModeSize;
            // TrimEnd(new char[1]) removes trailing '\0' padding from the fixed 10-byte field, and
            // Trim then removes surrounding whitespace.
            title = Encoding.ASCII.GetString(b, offset, TitleSize).TrimEnd(new char[1]).Trim();
            offset += TitleSize;
            label = Encoding.ASCII.GetString(b, offset, LabelSize).TrimEnd(new char[1]).Trim();
            offset += LabelSize;
            // Any nonzero byte counts as enabled.
            IsEnabled = b[offset] != 0;
            offset += IsEnabledSize;
        }
    }
}
