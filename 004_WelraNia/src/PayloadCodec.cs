using System;
using System.Collections.Generic;

internal static class PayloadCodec
{
    private static readonly Dictionary<uint, CacheEntry> entries = new Dictionary<uint, CacheEntry>();

    private class CacheEntry
    {
        private uint key;
        private readonly uint chunkCount;
        private uint receivedChunks;
        private byte[] data;
        private DateTime created;

        internal uint Key { get { return key; } private set { key = value; } }
        internal byte[] Data { get { return data; } private set { data = value; } }
        internal DateTime Created { get { return created; } private set { created = value; } }

        internal CacheEntry(uint b, uint d, uint e)
        {
            this.Key = b;
            this.chunkCount = d;

            this.receivedChunks = 0U;
            this.Created = DateTime.Now;

            this.Data = new byte[e];
        }

        internal void WriteChunk(byte[] b, int d, uint e, uint l)
        {
            Buffer.BlockCopy(b, d, Data, (int) e, (int) l);

            receivedChunks++;

            this.Created = DateTime.Now;
        }

        internal bool IsComplete()
        {
            return chunkCount == receivedChunks;
        }
    }

    internal static bool TryDecode(byte[] b, out byte[] d)
    {
        d = null;

        int offset = 4;

        if (b == null || b.Length < offset + 20)
        {
            return false;
        }

        uint key = BitConverter.ToUInt32(b, offset);
        offset += 4;
        uint chunkCount = BitConverter.ToUInt32(b, offset);
        offset += 4;
        uint totalLength = BitConverter.ToUInt32(b, offset);
        offset += 4;
        uint chunkOffset = BitConverter.ToUInt32(b, offset);
        offset += 4;
        uint chunkLength = BitConverter.ToUInt32(b, offset);
        offset += 4;

        if (chunkLength > (uint) (b.Length - offset))
        {
            return false;
        }

        CacheEntry entry;

        bool known = entries.TryGetValue(key, out entry);
        ulong capacity = known ? (ulong) entry.Data.LongLength : totalLength;

        if (capacity > int.MaxValue || (ulong) chunkOffset + chunkLength > capacity)
        {
            return false;
        }

        if (!known)
        {
            entry = new CacheEntry(key, chunkCount, totalLength);

            entries.Add(key, entry);
        }

        entry.WriteChunk(b, offset, chunkOffset, chunkLength);

        if (!entry.IsComplete())
        {
            return false;
        }

        d = entry.Data;
        entries.Remove(key);

        return true;
    }
}
