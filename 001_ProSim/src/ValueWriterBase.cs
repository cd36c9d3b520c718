/// <summary>
/// Abstract base for value writers that keeps an Offset and a Length, set by subclasses through
/// Hydrate and Allocate, and declares three int readers over a byte array. Each Write*Value helper
/// writes exactly one value of its type, choosing current when useCurrent is true and fallback
/// otherwise. It passes that value to a type-specific writer, which moves the caller's ref position
/// forward.
/// </summary>
internal abstract class ValueWriterBase {
    private int _offset = 0;
    internal int Offset { get => _offset; private protected set => _offset = value; }
    private int _length = 0;
    internal int Length { get => _length; private protected set => _length = value; }
    /// <summary>
    /// GetHeaderSize returns this Offset, so the header size reads 0 until Hydrate has run.
    /// </summary>
    private protected void Hydrate(int offset) { Offset = offset; }
    /// <summary>
    /// Only records the number in Length; no array is created, and Length stays 0 until this is
    /// called.
    /// </summary>
    private protected void Allocate(int length) { Length = length; }
    /// <summary>
    /// The header term of the frame length is the first value that the constructor sets (Offset).
    /// </summary>
    private protected int GetHeaderSize() { return Offset; }
    /// <summary>
    /// Each of the three readers takes the byte array and returns an int; the subclass decides
    /// which bytes are read.
    /// </summary>
    internal abstract int ReadFirstInt(byte[] p0);
    internal abstract int ReadSecondInt(byte[] p0);
    internal abstract int ReadThirdInt(byte[] p0);
    /// <summary>
    /// All the Write*Value helpers below follow this pattern: the early return stops fallback from
    /// also being written, so one value lands at position. For example, useCurrent false with
    /// current 5 and fallback 9 writes 9.
    /// </summary>
    protected void WriteInt64Value(bool useCurrent, long current, long fallback, byte[] buffer, ref int position) {
        if (useCurrent) { LongWriter.Write(current, buffer, ref position); return; }
        LongWriter.Write(fallback, buffer, ref position);
    }
    protected void WriteUInt64Value(bool useCurrent, ulong current, ulong fallback, byte[] buffer, ref int position) {
        if (useCurrent) { UInt64Writer.Write(current, buffer, ref position); return; }
        UInt64Writer.Write(fallback, buffer, ref position);
    }
    protected void WriteIntValue(bool useCurrent, int current, int fallback, byte[] buffer, ref int position) {
        if (useCurrent) { Int32Writer.Write(current, buffer, ref position); return; }
        Int32Writer.Write(fallback, buffer, ref position);
    }
    protected void WriteUInt32Value(bool useCurrent, uint current, uint fallback, byte[] buffer, ref int position) {
        if (useCurrent) { UInt32Writer.Write(current, buffer, ref position); return; }
        UInt32Writer.Write(fallback, buffer, ref position);
    }
    protected void WriteInt16Value(bool useCurrent, short current, short fallback, byte[] buffer, ref int position) {
        if (useCurrent) { Int16Writer.Write(current, buffer, ref position); return; }
        Int16Writer.Write(fallback, buffer, ref position);
    }
    protected void WriteUInt16Value(bool useCurrent, ushort current, ushort fallback, byte[] buffer, ref int position) {
        if (useCurrent) { UInt16Writer.Write(current, buffer, ref position); return; }
        UInt16Writer.Write(fallback, buffer, ref position);
    }
    protected void WriteSByteValue(bool useCurrent, sbyte current, sbyte fallback, byte[] buffer, ref int position) {
        if (useCurrent) { SByteWriter.Write(current, buffer, ref position); return; }
        SByteWriter.Write(fallback, buffer, ref position);
    }
    protected void WriteByteValue(bool useCurrent, byte current, byte fallback, byte[] buffer, ref int position) {
        if (useCurrent) { ByteWriter.Write(current, buffer, ref position); return; }
        ByteWriter.Write(fallback, buffer, ref position);
    }
    /// <summary>
    /// Unlike its siblings this helper is protected internal, so code elsewhere in the assembly can
    /// call it without deriving.
    /// </summary>
    protected internal void WriteBoolValue(bool useCurrent, bool current, bool fallback, byte[] buffer, ref int position) {
        if (useCurrent) { BoolWriter.Write(current, buffer, ref position); return; }
        BoolWriter.Write(fallback, buffer, ref position);
    }
    protected void WriteDoubleValue(bool useCurrent, double current, double fallback, byte[] buffer, ref int position) {
        if (useCurrent) { DoubleWriter.Write(current, buffer, ref position); return; }
        DoubleWriter.Write(fallback, buffer, ref position);
    }
    protected void WriteSingleValue(bool useCurrent, float current, float fallback, byte[] buffer, ref int position) {
        if (useCurrent) { SingleWriter.Write(current, buffer, ref position); return; }
        SingleWriter.Write(fallback, buffer, ref position);
    }
    /// <summary>
    /// The chosen string is handed to StringBodyWriter, which decides how many bytes are written
    /// and how a null is handled.
    /// </summary>
    protected void WriteStringValue(bool useCurrent, string current, string fallback, byte[] buffer, ref int position) {
        if (useCurrent) { StringBodyWriter.Write(current, buffer, ref position); return; }
        StringBodyWriter.Write(fallback, buffer, ref position);
    }
}
