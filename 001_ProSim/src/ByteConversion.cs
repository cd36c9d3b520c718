/// <summary>
/// Static helpers that write or read primitive values in a byte array at an offset held by the
/// caller. Each helper advances that offset by the size of the value it handled, so calls can be
/// chained to lay out or walk a record field by field.
/// </summary>
internal class ByteConversion {
internal static unsafe void WriteInt32(int value, byte[] buffer, ref int offset) {
// The pointer cast stores the four bytes in the machine's native byte order.
fixed (byte* target = &buffer[offset])
*(int*)target = value; offset += 4; }



internal static unsafe void WriteUInt16(ushort value, byte[] buffer, ref int offset) {
fixed (byte* target = &buffer[offset])
*(ushort*)target = value; offset += 2; }



internal static void WriteByte(byte value, byte[] buffer, ref int offset) {
buffer[offset] = value; offset++; }



internal static void WriteBoolean(bool value, byte[] buffer, ref int offset) { buffer[offset] = (byte)(value ? 1 : 0); offset++; }



/// <summary>
/// The double's bits are reinterpreted as a long rather than converted, so no precision is lost.
/// </summary>
internal static unsafe void WriteDouble(double value, byte[] buffer, ref int offset) { Int64Sink.kt(*(long*)&value, buffer, ref offset); }



internal static unsafe void WriteSingle(float value, byte[] buffer, ref int offset) { Int32Sink.kv(*(int*)&value, buffer, ref offset); }



internal static sbyte ReadSByte(byte[] buffer, ref int offset)
{
sbyte result = (sbyte)buffer[offset];
offset++;
return result;
}



internal static int ReadInt32(byte[] buffer, ref int offset)
{
int result = Int32Reader.ln(buffer, offset);
offset += 4;
return result;
} }
