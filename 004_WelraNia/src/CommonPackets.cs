using System;
using System.Collections.Generic;
using System.Text;
using WelraNia.Bridge;

class PayloadByteReader
{
    internal ImageKind Kind { get; private set; }

    internal PayloadByteReader ReadKind(byte[] b)
    {
        int p = 4;

        Kind = (ImageKind)b[p++];
        return this;
    }
}

class DeviceListReader
{
    const int size = 4;

    readonly List<DeviceEntry> list = new List<DeviceEntry>();
    internal List<DeviceEntry> Devices { get { return list; } }

    internal DeviceListReader ReadDevices(byte[] b)
    {
        int p = 4;
        const int entrySize = 4 + 4 + 2 + 10 + 12;
        int count = b.ToInt32(p);
        p += 4;
        if (count < 0 || count > (b.Length - p) / entrySize)
            throw new ArgumentException("Device count does not match the payload length.", "b");
        list.Clear();
        for (int i = 0; i < count; i++)
            list.Add(new DeviceEntry(b, ref p));
        return this;
    }

    internal class DeviceEntry
    {
        const int size = 4 + 4 + 2 + 10 + 12;

        readonly Device.DeviceType type;
        readonly uint address;
        readonly DfuDevice.DfuDeviceType dfuType;
        readonly string name;
        readonly string serial;

        internal Device.DeviceType DeviceType { get { return type; } }
        internal uint Address { get { return address; } }
        internal DfuDevice.DfuDeviceType DfuType { get { return dfuType; } }
        internal string Name { get { return name; } }
        internal string Serial { get { return serial; } }

        internal DeviceEntry(byte[] b, ref int p)
        {
            type = (Device.DeviceType)b.ToInt32(p); p += 4;
            address = b.ToUInt32(p); p += 4;
            dfuType = (DfuDevice.DfuDeviceType)b.ToInt16(p); p += 2;
            name = Encoding.ASCII.GetString(b.Range(p, 10).RemoveNull()); p += 10;
            serial = Encoding.ASCII.GetString(b.Range(p, 12).RemoveNull()); p += 12;
        }
    }
}

class FlagSetReader
{
    internal FeatureFlags Flags { get; private set; }

    internal FlagSetReader ReadFlags(byte[] b)
    {
        int p = 4;
        Flags = (FeatureFlags)b.ToInt32(p);
        p += 4;
        return this;
    }

    [Flags]
    internal enum FeatureFlags : int
    {
        None = 0,
        Option1 = 1,
        Option2 = 2,
        Option4 = 4,
        Option8 = 8,
        Option16 = 16,
        Option32 = 32,
        Option64 = 64,
        Option128 = 128,
        Option256 = 256,
        Option512 = 512,
        Option1024 = 1024,
        Option2048 = 2048,
    }
}

class StatusReader
{
    const int flagSize = 1;
    const int primaryTextSize = 32;
    const int secondaryTextSize = 32;

    internal bool Enabled { get; private set; }
    internal bool Visible { get; private set; }
    internal bool Active { get; private set; }
    internal bool Locked { get; private set; }
    internal string PrimaryText { get; private set; } = string.Empty;
    internal string SecondaryText { get; private set; } = string.Empty;

    internal StatusReader ReadStatus(byte[] b)
    {
        int p = 4;
        Enabled = b[p] == 1;
        p++; Visible = b[p] == 1;
        p++; Active = b[p] == 1;
        p++; Locked = b[p] == 1;
        p++; PrimaryText = b.Range(p, primaryTextSize).RemoveNull().Decode();
        p += primaryTextSize; SecondaryText = b.Range(p, secondaryTextSize).RemoveNull().Decode();
        p += secondaryTextSize;
        if (string.IsNullOrEmpty(PrimaryText))
            PrimaryText = "";
        if (string.IsNullOrEmpty(SecondaryText))
            SecondaryText = "";
        return this;
    }
}
