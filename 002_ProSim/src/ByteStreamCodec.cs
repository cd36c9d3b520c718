/// <summary>
/// Writes and reads single values in a byte array at a cursor the caller holds; each method moves
/// index past the bytes it used, so calls made one after another place values back to back.
/// </summary>
internal class ByteStreamCodec
{
    internal static void WriteBool(bool b, byte[] bytes, ref int index)
    {
        bytes[index] = (byte)(b ? 1 : 0);
        index++;
    }

    internal static void WriteByte(byte b, byte[] bytes, ref int index)
    {
        bytes[index] = b;
        index++;
    }

    internal static unsafe void WriteDouble(double b, byte[] bytes, ref int index)
    {
        // The double's raw 64-bit pattern is passed on as a long, not its numeric value converted.
        ByteWriterTable.jx.Invoke(*(long*)(&b), bytes, ref index);
    }

    internal static sbyte ReadSByte(byte[] bytes, ref int index)
    {
        sbyte result = (sbyte)bytes[index];
        index++;
        return result;
    }

    internal static int ReadInt32(byte[] bytes, ref int index)
    {
        int result = Int32Reader.kl.Invoke(bytes, index);
        index += 4;
        return result;
    }
}
