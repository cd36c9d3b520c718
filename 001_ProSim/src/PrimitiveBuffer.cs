/// <summary>
/// Static helpers that write primitives into a byte array at a ref position and advance it by the
/// value's size, plus two readers that advance it the same way.
/// </summary>
internal unsafe class PrimitiveBuffer {
    internal static void WriteInt32(int value, byte[] buffer, ref int position) {
        // The fixed statement pins the array so the int can be stored through a pointer, in the
        // machine's native byte order.
        fixed (byte* sbyte_ptr = &buffer[position]) *((int*)sbyte_ptr) = value;
        position += sizeof(int);
    }
    internal static void WriteSByte(sbyte value, byte[] buffer, ref int position) {
        fixed (byte* sbyte_ptr = &buffer[position]) *((sbyte*)sbyte_ptr) = value;
        position += sizeof(sbyte);
    }
    internal static void WriteByte(byte value, byte[] buffer, ref int position) {
        buffer[position] = value;
        position += sizeof(byte);
    }
    internal static void WriteBoolean(bool value, byte[] buffer, ref int position) {
        // True is stored as 1 and false as 0, taking one byte.
        buffer[position] = (byte)((value) ? 1 : 0);
        position += sizeof(byte);
    }
    internal static void WriteDouble(double value, byte[] buffer, ref int position) {
        // Reinterprets the double's bits as a long without numeric conversion, so 1.0 is written
        // as 0x3FF0000000000000 and not as 1.
        LongWriter.Write(*((long*)((&value))), buffer, ref position);
    }
    internal static void WriteSingle(float value, byte[] buffer, ref int position) {
        // The float's bits are likewise passed unchanged as an int.
        Int32Writer.Write(*((int*)((&value))), buffer, ref position);
    }
    internal static sbyte ReadSByte(byte[] buffer, ref int position) {
        sbyte value = (sbyte)buffer[position];
        position += sizeof(sbyte);
        return value;
    }
    internal static int ReadInt32(byte[] buffer, ref int position) {
        // Int32Reader.Read gets the position by value, so the advance must happen here.
        int value = Int32Reader.Read(buffer, position);
        position += sizeof(int);
        return value;
    }
}
