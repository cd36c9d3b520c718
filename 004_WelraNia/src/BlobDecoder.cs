using System;
using System.Collections.Generic;

internal static class BlobDecoder
{
    private static readonly Dictionary<uint, BlobEntry> s_PacketIdToAggregateData = new Dictionary<uint, BlobEntry>();

    internal static bool TryParseBlob(byte[] packedData, out byte[]? unpackedData)
    {
        int num2 = 4;

        if (packedData.Length < num2 + 20)
        {
            unpackedData = null;
            return false;
        }

        uint id = BitConverter.ToUInt32(packedData, num2);
        num2 += 4;
        uint chunkCount = BitConverter.ToUInt32(packedData, num2);
        num2 += 4;
        uint dataLength = BitConverter.ToUInt32(packedData, num2);
        num2 += 4;
        uint chunkOffset = BitConverter.ToUInt32(packedData, num2);
        num2 += 4;
        uint chunkLength = BitConverter.ToUInt32(packedData, num2);
        num2 += 4;

        if (chunkCount == 0u
            || dataLength > int.MaxValue
            || (ulong)chunkOffset + chunkLength > dataLength
            || chunkLength > (uint)(packedData.Length - num2))
        {
            unpackedData = null;
            return false;
        }

        if (!s_PacketIdToAggregateData.TryGetValue(id, out BlobEntry value))
        {
            value = new BlobEntry(id, chunkCount, dataLength);
            s_PacketIdToAggregateData.Add(id, value);
        }
        else if (!value.Matches(chunkCount, dataLength))
        {
            unpackedData = null;
            return false;
        }

        value.ProcessChunk(packedData, num2, chunkOffset, chunkLength);

        if (value.IsComplete())
        {
            s_PacketIdToAggregateData.Remove(id);
            unpackedData = value.Data;
            return true;
        }

        unpackedData = null;
        return false;
    }

    private class BlobEntry
    {
        private readonly uint _chunkCount;

        private uint _receivedChunks;

        internal uint Id
        {
            get;
            private set;
        }

        internal byte[] Data
        {
            get;
            private set;
        }

        internal DateTime Timestamp
        {
            get;
            private set;
        }

        internal BlobEntry(uint id, uint chunkCount, uint dataLength)
        {
            Id = id;
            _chunkCount = chunkCount;
            _receivedChunks = 0u;
            Timestamp = DateTime.Now;
            Data = new byte[(int)dataLength];
        }

        internal void ProcessChunk(byte[] source, int sourceOffset, uint targetOffset, uint length)
        {
            Array.Copy(source, sourceOffset, Data, targetOffset, length);
            _receivedChunks++;
            Timestamp = DateTime.Now;
        }

        internal bool IsComplete()
        {
            return _chunkCount == _receivedChunks;
        }

        internal bool Matches(uint chunkCount, uint dataLength)
        {
            return _chunkCount == chunkCount && (uint)Data.Length == dataLength;
        }
    }
}
