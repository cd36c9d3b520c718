/*
 * Parses a byte image into a list of entries. A four-byte signature is skipped, a count is read,
 * and then that many entries are decoded back to back. Each DfuImageEntry constructor reads its
 * own fields from the shared buffer and advances the caller's cursor through ref, so the next
 * entry starts exactly where the previous one ended.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal class DfuFileReader
{
    internal class DfuImageEntry
    {
        private readonly string _title;

        private readonly WelraNia.Bridge.DfuDevice.DfuDeviceType _deviceType;

        private readonly byte[] _data;

        private readonly string _serial;

        private readonly string _revision;

        private const int LengthFieldSize = 2;

        private const int TypeFieldSize = 2;

        private const int DataLength = 6;

        private const int RevisionLength = 9;

        internal string Title
        {
            get
            {
                return _title;
            }
        }

        internal WelraNia.Bridge.DfuDevice.DfuDeviceType DeviceType
        {
            get
            {
                return _deviceType;
            }
        }

        internal byte[] Data
        {
            get
            {
                return _data;
            }
        }

        internal string Serial
        {
            get
            {
                return _serial;
            }
        }

        internal string Revision
        {
            get
            {
                return _revision;
            }
        }

        /// <summary>
        /// Consumes 2 + title length + 2 + 6 + 9 bytes. For example, with a title length of 5, d
        /// moves forward by 24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DfuImageEntry(byte[] b, ref int d)
        {
            // The array is created before the six-byte copy, which writes into this instance's
            // data array.
            _data = new byte[6];
            int titleLength = ByteReader.cwk.Invoke(b, d);
            d = d + LengthFieldSize;
            // The title spans exactly the byte count read from the length field just before it.
            _title = Platform.ObjectAccess.azx.Invoke(CharArrayBuilder.cwm.Invoke(SubArrayCopier.cwl.Invoke(Platform.EncodingProvider.atc.Invoke(), b, d, titleLength), new char[1]));
            d = d + titleLength;
            // The two-byte field is cast directly to the enum, so numbers with no defined member
            // pass through unchanged.
            _deviceType = (WelraNia.Bridge.DfuDevice.DfuDeviceType)ByteReader.cwk.Invoke(b, d);
            d = d + TypeFieldSize;
            ArrayCopyHelper.cuy.Invoke(b, d, ByteAccessors.cck.Invoke(this), 0, DataLength);
            d = d + DataLength;
            // The serial is decoded from the six data bytes that were just copied.
            _serial = StringDecoder.cwu.Invoke(ByteAccessors.cck.Invoke(this), 0, -1);
            _revision = Platform.ObjectAccess.azx.Invoke(CharArrayBuilder.cwm.Invoke(SubArrayCopier.cwl.Invoke(Platform.EncodingProvider.atc.Invoke(), b, d, RevisionLength), new char[1]));
            d = d + RevisionLength;
        }
    }

    internal List<DfuImageEntry> Entries
    {
        get
        {
            return _entries;
        }
    }

    private readonly List<DfuImageEntry> _entries = new List<DfuImageEntry>();

    private const int SignatureLength = 4;

    internal DfuFileReader Parse(byte[] b)
    {
        // The signature bytes are not checked. The count sits at offset 4, and the first entry
        // starts at offset 8.
        int d = SignatureLength;
        int count = IntDecoder.cvv.Invoke(b, d);
        d += 4;
        // Clearing after the count is read means a repeated Parse replaces the list instead of
        // appending to it. A count of zero or less leaves the list empty.
        ListOps.cws.Invoke(this).Clear();
        for (int i = 0; i < count; i++)
        {
            ListOps.cws.Invoke(this).Add((DfuImageEntry)EntryReader.cwj.Invoke(b, ref d));
        }
        // Returns the same instance so the call can be chained.
        return this;
    }
}
