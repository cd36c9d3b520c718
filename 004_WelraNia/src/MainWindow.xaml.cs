/*
 * Pairs two tab contents so that close and open notifications reach both tabs in a fixed order,
 * and reassembles payloads that arrive split into parts. Each part has a header giving a key, a
 * part count, a total length, the part's offset and the part's length. ChunkReader keeps partly
 * filled buffers in a static dictionary keyed by that key. When the number of appended parts
 * matches the expected count, it removes the entry and returns the full buffer.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelraNia.View;

internal class TabContentPair
{
    private readonly ITabContent _firstTab;
    private readonly ITabContent _secondTab;

    // constructors
    internal TabContentPair(ITabContent b, ITabContent d)
    {
        _firstTab = b;
        _secondTab = d;
    }

    // properties
    internal ITabContent FirstTab { get { return _firstTab; } }
    internal ITabContent SecondTab { get { return _secondTab; } }

    // methods
    internal async Task StartFirstTabAsync()
    {
        // The second tab is notified only after the first tab's task completes, and an exception
        // from the first tab stops the second from being notified.
        await FirstTab.FileClosedEvent();
        await SecondTab.FileClosedEvent();
    }

    internal async Task StartSecondTabAsync()
    {
        await FirstTab.FileOpenedEvent();
        await SecondTab.FileOpenedEvent();
    }
}


// Parser

internal static class ChunkReader
{
    /// <summary>
    /// This dictionary is shared by every call, and a key stays in it until its buffer completes.
    /// </summary>
    private static readonly Dictionary<uint, BufferChunk> _chunks = new Dictionary<uint, BufferChunk>();

    internal static bool TryParseChunks(byte[] b, out byte[] d)
    {
        BufferChunk chunk;
        // Reading starts at offset 4, so the first four bytes are skipped. Five 4-byte header
        // fields follow, which puts the part data at offset 24.
        int e = 4;

        if (b == null || b.Length < 24)
        {
            d = null;
            return false;
        }

        uint key = BitConverter.ToUInt32(b, e);
        e += 4;
        uint partCount = BitConverter.ToUInt32(b, e);
        e += 4;
        uint totalLength = BitConverter.ToUInt32(b, e);
        e += 4;

        uint partOffset = BitConverter.ToUInt32(b, e);
        e += 4;
        uint partLength = BitConverter.ToUInt32(b, e);
        e += 4;

        // For example, a 30-byte input with a part length of 6 passes because 24 + 6 = 30. The
        // ulong arithmetic keeps a large length from wrapping around.
        if ((ulong)e + partLength > (ulong)b.Length)
        {
            d = null;
            return false;
        }

        bool isNew = !_chunks.TryGetValue(key, out chunk);
        // If the key is already present, the stored buffer's size is used and this part's total
        // length is ignored.
        ulong payloadLength = isNew ? totalLength : (ulong)chunk.Payload.Length;

        if ((isNew && totalLength > int.MaxValue) || (ulong)partOffset + partLength > payloadLength)
        {
            d = null;
            return false;
        }

        if (isNew)
        {
            chunk = new BufferChunk(key, partCount, totalLength);
            _chunks.Add(key, chunk);
        }

        chunk.AppendPart(b, e, partOffset, partLength);

        if (chunk.IsComplete())
        {
            // The entry is removed before returning, so a later part with the same key starts a
            // new buffer.
            _chunks.Remove(key);
            d = chunk.Payload;
            return true;
        }

        d = null;
        return false;
    }

    private class BufferChunk
    {
        private uint _key;
        private readonly uint _expectedParts;
        private uint _receivedParts;
        private byte[] _payload;
        private DateTime _timestamp;

        // constructors
        internal BufferChunk(uint b, uint d, uint e)
        {
            Key = b;
            _expectedParts = d;
            _receivedParts = 0;
            Timestamp = DateTime.Now;
            Payload = new byte[(int)e];
        }

        // properties
        internal uint Key { get { return _key; } private set { _key = value; } }
        internal byte[] Payload { get { return _payload; } private set { _payload = value; } }
        internal DateTime Timestamp { get { return _timestamp; } private set { _timestamp = value; } }

        // methods
        internal void AppendPart(byte[] b, int d, uint e, uint @as)
        {
            Array.Copy(b, d, Payload, e, @as);
            // This counts calls rather than distinct offsets, so completion depends only on how
            // many parts have been appended.
            _receivedParts++;
            Timestamp = DateTime.Now;
        }

        internal bool IsComplete()
        {
            return _expectedParts == _receivedParts;
        }
    }
}
