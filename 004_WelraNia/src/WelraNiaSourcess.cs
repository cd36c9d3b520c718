using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using WelraNia.View;

internal class SystemMenuNative
{
    internal const int MaxWordValue = 65535;

    internal static readonly int RegisteredMessageId = RegisterWindowMessage(Module1.rc<string>(-1892011960));

    internal const int WmSysCommand = 274;

    internal const int MfSeparator = 0x800;

    internal const int MfByPosition = 0x400;

    [DllImport("user32.dll")]
    internal static extern bool PostMessage(IntPtr p0, int p1, IntPtr p2, IntPtr p3);

    [DllImport("user32.dll")]
    internal static extern int RegisterWindowMessage(string p0);

    [DllImport("user32.dll")]
    internal static extern IntPtr GetSystemMenu(IntPtr p0, bool p1);

    [DllImport("user32.dll")]
    internal static extern bool InsertMenu(IntPtr p0, int p1, int p2, int p3, string p4);
}

internal class TabContentPair
{
    private readonly ITabContent first;

    private readonly ITabContent second;

    internal ITabContent First => first;

    internal ITabContent Second => second;

    internal TabContentPair(ITabContent b, ITabContent d)
    {
        first = b;
        second = d;
    }

    internal async Task RunFirstAsync()
    {
        await First.LoadAsync();
        await Second.LoadAsync();
    }

    internal async Task RunSecondAsync()
    {
        await First.UnloadAsync();
        await Second.UnloadAsync();
    }
}

internal static class BlobDecoder
{
    private static readonly Dictionary<uint, ChunkBuffer> PendingBuffers =
        new Dictionary<uint, ChunkBuffer>();

    internal static bool TryUnpack(byte[] b, out byte[] d)
    {
        int e = 4;

        if (b == null || b.Length < e + 20)
        {
            d = null;
            return false;
        }

        uint blobId = BitConverter.ToUInt32(b, e);
        e += 4;
        uint chunkCount = BitConverter.ToUInt32(b, e);
        e += 4;
        uint totalSize = BitConverter.ToUInt32(b, e);
        e += 4;
        uint targetOffset = BitConverter.ToUInt32(b, e);
        e += 4;
        uint length = BitConverter.ToUInt32(b, e);
        e += 4;

        if (chunkCount == 0u
            || (ulong)targetOffset + length > totalSize
            || (ulong)length > (ulong)(b.Length - e))
        {
            d = null;
            return false;
        }

        ChunkBuffer buffer;
        if (!PendingBuffers.TryGetValue(blobId, out buffer))
        {
            buffer = new ChunkBuffer(blobId, chunkCount, totalSize);
            PendingBuffers.Add(blobId, buffer);
        }
        else if ((ulong)buffer.Payload.LongLength != totalSize)
        {
            d = null;
            return false;
        }

        buffer.AddChunk(b, e, targetOffset, length);

        if (buffer.IsComplete())
        {
            d = buffer.Payload;
            PendingBuffers.Remove(blobId);
            return true;
        }

        d = null;
        return false;
    }

    private class ChunkBuffer
    {
        private uint chunkIndex;

        private readonly uint expectedChunks;

        private uint receivedChunks;

        private byte[] payload;

        private DateTime receivedAt;

        internal uint ChunkIndex
        {
            get => chunkIndex;

            private set => chunkIndex = value;
        }

        internal byte[] Payload
        {
            get => payload;

            private set => payload = value;
        }

        internal DateTime ReceivedAt
        {
            get => receivedAt;

            private set => receivedAt = value;
        }

        internal ChunkBuffer(uint b, uint d, uint e)
        {
            ChunkIndex = b;
            expectedChunks = d;
            receivedChunks = 0u;
            ReceivedAt = DateTime.Now;
            Payload = new byte[e];
        }

        internal void AddChunk(byte[] b, int d, uint e, uint length)
        {
            Array.Copy(b, d, Payload, e, length);
            receivedChunks++;
            ReceivedAt = DateTime.Now;
        }

        internal bool IsComplete()
        {
            return expectedChunks == receivedChunks;
        }
    }
}
