/*
 * Parses a device table from a byte buffer laid out as a 4-byte header, a 4-byte entry count at
 * offset 4, and then fixed-layout entries packed back to back. ParseEntries owns the read cursor
 * and passes it by reference to each entry's reader, which moves it past the bytes it consumed.
 * Entries must therefore be read strictly in order.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DFUDevice;

internal class DeviceTable
{
    internal class DeviceEntry
    {
        private const int KindSize = 4;

        private const int DeviceIdSize = 4;

        private const int DfuTypeSize = 2;

        private const int NameSize = 16;

        private const int SerialNumberSize = 32;

        private const int ActiveFlagSize = 1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DeviceType _kind;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly uint _deviceId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DFUDeviceType _dfuType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string _name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string _serialNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isActive;

        internal DeviceType Kind => _kind;

        internal uint DeviceId => _deviceId;

        internal DFUDeviceType DfuType => _dfuType;

        internal string Name => _name;

        internal string SerialNumber => _serialNumber;

        internal bool IsActive
        {
            get
            {
                return _isActive;
            }
            private set
            {
                _isActive = value;
            }
        }

        /// <summary>
        /// Reads one entry at offset and leaves offset at the next entry. Kind is at +0, id at +4,
        /// DFU type at +8, the name region at +10, the serial region at +56 and the active flag at
        /// +314, for 315 bytes in all. For example, a first entry at 8 leaves the cursor at 323.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeviceEntry(byte[] data, ref int offset)
        {
            _isActive = false;
            _kind = (DeviceType)Mapping.ReadInt.Invoke(data, offset);
            offset += 4;
            _deviceId = Mapping.ReadInt.Invoke(data, offset);
            offset += 4;
            _dfuType = (DFUDeviceType)Offsets.ReadShort.Invoke(data, offset);
            offset += 2;
            _name = Hooks.Buffers.Decode.Invoke(CharArrays.Pick.Invoke(ByteSegmentReader.Window.Invoke(Hooks.Access.Source.Invoke(), data, offset, 6), new char[1]));
            offset += 46;
            // Unlike the name, the serial text also passes through Hooks.Buffers.Trim.
            _serialNumber = Hooks.Buffers.Trim.Invoke(Hooks.Buffers.Decode.Invoke(CharArrays.Pick.Invoke(ByteSegmentReader.Window.Invoke(Hooks.Access.Source.Invoke(), data, offset, 100), new char[1])));
            offset += 258;
            // Any non-zero flag byte counts as active.
            IsActive = data[offset] != 0;
            offset++;
        }
    }

    private const int HeaderSize = 4;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly List<DeviceEntry> _entries = new List<DeviceEntry>();

    internal List<DeviceEntry> Entries => _entries;

    internal DeviceTable ParseEntries(byte[] data)
    {
        // Skips the header, so the count is read at offset 4 and entries begin at 8.
        int offset = 4;
        int count = IntReader.Slice.Invoke(data, offset);
        offset += 4;
        // Clearing first makes each call replace the earlier list instead of appending to it. A
        // count of zero or less leaves the list empty.
        Entries.Clear();
        for (int i = 0; i < count; i++)
        {
            Entries.Add((DeviceEntry)EntryReader.Convert.Invoke(data, ref offset));
        }
        // Returns the same instance so the call can be chained.
        return this;
    }
}
