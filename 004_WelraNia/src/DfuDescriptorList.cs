using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using WelraNia.Bridge.DfuDevice;

class DfuDescriptorList
{
    private const int HeaderLength = 4;

    private readonly List<DfuTargetEntry> _entries = new List<DfuTargetEntry>();
    public DfuDescriptorList() { }

    internal List<DfuTargetEntry> Entries => _entries;

    /// <summary>
    /// Replaces any earlier entries and returns this instance; a count of zero or below leaves the
    /// list empty.
    /// </summary>
    internal DfuDescriptorList Parse(byte[] b)
    {
        int l;
        int d = HeaderLength /* A válasz fejléce */;
        int e = BitConverter.ToInt32(b, d); d += 4; // count
        Entries.Clear(); // Clear
        for (l = 0; l < e; l++)  // eszközök beolvasása
        {
            Entries.Add(new DfuTargetEntry(b, ref d));
        }

        return this;
    }

    internal class DfuTargetEntry
    {
        private const int NameLengthSize = 2;
        private const int DeviceTypeSize = 2;
        private const int PayloadLength = 6;
        private const int DescriptionLength = 9;

        private readonly string _name;
        private readonly DfuDeviceType _deviceType;
        private readonly byte[] _payload = new byte[PayloadLength];
        private readonly string _alias;
        private readonly string _description;

        internal string Name => _name;
        internal DfuDeviceType DeviceType => _deviceType;
        internal byte[] Payload => _payload;
        internal string Alias => _alias;
        internal string Description => _description;
        /// <summary>
        /// Reads one entry at d and leaves d just past it, so entries lie back to back: 2-byte name
        /// length, name, 2-byte type, 6 payload bytes, 9-byte description. A 5-character name takes
        /// 2+5+2+6+9 = 24 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DfuTargetEntry(byte[] b, ref int d)
        {
            int e = BitConverter.ToUInt16(b, d) /* fej-hossz */; d = d + 2;
            _name = Encoding.ASCII.GetString(b, d, e).Trim(new char[1]).Trim(); d = d + e;
            _deviceType = (DfuDeviceType)BitConverter.ToUInt16(b, d); d = d + 2;
            Array.Copy(b, d, Payload, 0, 6); _alias = ny.cup.Invoke(Payload, 0, -1); d = d + 6;
            _description = Encoding.ASCII.GetString(b, d, DescriptionLength).Trim(new char[1]).Trim(); d = d + DescriptionLength;
        }
    }
}
