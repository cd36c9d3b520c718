using System.Text;

/// <summary>
/// The rest of PrimitiveSerializer: the writers that WriteDouble/WriteSingle and the panel's frame
/// writers call, in the same host byte order through a pinned pointer.
/// </summary>
internal partial class PrimitiveSerializer
{
    internal static void WriteInt64(long value, byte[] buf, ref int idx)
    {
        unsafe
        {
            fixed (byte* p = &buf[idx])
            {
                *((long*)p) = value;
            }
        }
        idx += 8;
    }

    internal static void WriteUInt64(ulong value, byte[] buf, ref int idx)
    {
        WriteInt64((long)value, buf, ref idx);
    }

    internal static void WriteInt32(int value, byte[] buf, ref int idx)
    {
        unsafe
        {
            fixed (byte* p = &buf[idx])
            {
                *((int*)p) = value;
            }
        }
        idx += 4;
    }

    internal static void WriteUInt16(ushort value, byte[] buf, ref int idx)
    {
        unsafe
        {
            fixed (byte* p = &buf[idx])
            {
                *((ushort*)p) = value;
            }
        }
        idx += 2;
    }

    /// <summary>
    /// Writes the text body only, one byte per char (its length goes before it as a ushort).
    /// </summary>
    internal static void WriteString(string value, byte[] buf, ref int idx)
    {
        idx += Encoding.ASCII.GetBytes(value, 0, value.Length, buf, idx);
    }
}
