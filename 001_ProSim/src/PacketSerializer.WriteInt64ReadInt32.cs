/// <summary>
/// The rest of PacketSerializer: the 64-bit write and the by-value read that its other half calls.
/// </summary>
internal partial class PacketSerializer
{
    internal static unsafe void WriteInt64(long value, byte[] array, ref int offset)
    {
        // Host byte order, like the other writers; eight bytes must be free at offset.
        fixed (byte* ptr = &array[offset])
        {
            *(long*)ptr = value;
        }

        offset += 8;
    }

    internal static unsafe int ReadInt32(byte[] array, int offset)
    {
        fixed (byte* ptr = &array[offset])
        {
            return *(int*)ptr;
        }
    }
}
