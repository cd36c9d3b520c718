/*
 * Assembles messages that arrive as chunks. Each packet's header gives a message id, total size,
 * chunk offset, chunk count and chunk length, and the chunk's bytes follow. Partially filled
 * EntryBuffer objects are kept in a static dictionary keyed by message id, and every TryUnpack
 * call shares it. Each chunk is written into the buffer for its id, and the whole payload is
 * returned once that buffer counts as complete.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Net.Http;
using System.Runtime;

static class ChunkAssembler {
    /// <summary>
    /// Holds messages still being assembled; an entry is removed only when its payload is returned.
    /// </summary>
    private static readonly Dictionary<uint, EntryBuffer> pendingEntries =
        new Dictionary<uint, EntryBuffer>();

    /// <summary>
    /// Returns true with the assembled payload only on the call that completes a message; returns
    /// false for partial, malformed or out-of-range chunks.
    /// </summary>
    internal static bool TryUnpack(byte[] data, out byte[] payload) {
        int offset = 4;
        // The first 4 bytes are skipped and five 4-byte fields follow, so at least 24 bytes are
        // needed.
        if (data.Length < offset + 20) {
            payload = null;
            return false;
        }
        uint messageId = BitConverter.ToUInt32(data, offset);
        offset += 4;
        uint payloadSize = BitConverter.ToUInt32(data, offset);
        offset += 4;
        uint chunkOffset = BitConverter.ToUInt32(data, offset);
        offset += 4;
        uint chunkCount = BitConverter.ToUInt32(data, offset);
        offset += 4;
        uint chunkLength = BitConverter.ToUInt32(data, offset);
        offset += 4;
        // The chunk bytes start at offset 24, so a 30-byte packet allows a chunkLength of at most
        // 6.
        if (chunkLength > (uint)(data.Length - offset)) {
            payload = null;
            return false;
        }
        EntryBuffer entry;
        if (!pendingEntries.TryGetValue(messageId, out entry)) {
            // The sum is taken as ulong so a large offset cannot wrap. For example, offset 100 and
            // length 50 against payloadSize 120 gives 150, which is rejected.
            if (payloadSize > int.MaxValue || (ulong)chunkOffset + chunkLength > payloadSize) {
                payload = null;
                return false;
            }
            entry = (EntryBuffer)EntryFactory.cqa.Invoke(messageId, chunkCount, payloadSize);
            pendingEntries.Add(messageId, entry);
        }
        else if (entry.Payload == null || (ulong)chunkOffset + chunkLength > (ulong)entry.Payload.Length) {
            payload = null;
            return false;
        }
        EntryDecoder.cqb.Invoke(entry, data, offset, chunkOffset, chunkLength);
        if (BlockValidator.co.bmi.Invoke(entry)) {
            payload = PayloadAccessor.cah.Invoke(entry);
            // Removing the finished entry lets a later message that reuses this id start with a
            // new buffer.
            pendingEntries.Remove(messageId);
            return true;
        }
        payload = null;
        return false;
    }

    private class EntryBuffer {
        private uint crc;
        private readonly uint expectedChunks;
        private uint receivedChunks;
        private byte[] payload;
        private DateTime lastUpdated;

        internal uint Crc {
            get => crc;
            private set => crc = value;
        }

        internal byte[] Payload {
            get => payload;
            private set => payload = value;
        }

        internal DateTime LastUpdated {
            get => lastUpdated;
            private set => lastUpdated = value;
        }

        internal EntryBuffer(uint crcValue, uint chunkCount, uint size) {
            CrcSetter.cqc.Invoke(this, crcValue);
            expectedChunks = chunkCount;
            receivedChunks = 0u;
            TimestampSetter.cno.Invoke(this, FileSystemGateway.SystemClock.bfz.Invoke());
            PayloadInitializer.cqd.Invoke(this, new byte[(int)size]);
        }

        internal void AddChunk(byte[] b, int d, uint e, uint @as) {
            BlockWriter.cqe.Invoke(b, d, PayloadAccessor.cai.Invoke(this), e, @as);
            receivedChunks++;
            TimestampSetter.cno.Invoke(this, FileSystemGateway.SystemClock.bfz.Invoke());
        }

        /// <summary>
        /// Only counts are compared, so the result holds after as many AddChunk calls as expected
        /// chunks, whichever ranges those calls covered.
        /// </summary>
        internal bool IsComplete() {
            return expectedChunks == receivedChunks;
        }
    }
}
