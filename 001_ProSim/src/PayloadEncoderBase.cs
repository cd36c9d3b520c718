/// <summary>
/// Abstract base for encoders; subclasses supply three size computations over a byte array and set
/// two values that outside code can only read. Each protected helper takes a flag and two values of
/// one type. It writes only the chosen value at a shared offset, through a writer matched to that
/// type, so the same writer handles either choice.
/// </summary>
internal abstract class PayloadEncoderBase {



/// <summary>
/// Only this class or its subclasses can set this; outside code can only read it.
/// </summary>
internal int FirstValue { get; private protected set; }
internal abstract int ComputeFirstSize(byte[] data);
internal abstract int ComputeSecondSize(byte[] data);

internal abstract int ComputeThirdSize(byte[] data);



internal int SecondValue { get; private protected set; }
/// <summary>
/// Only one of the two values is written and the other is ignored; both branches call the same
/// writer and advance the same offset.
/// </summary>
protected void WriteOptionalInt64(bool useFirst, long first, long second, byte[] buffer, ref int offset) {
if (useFirst) Int64Sink.kt(first, buffer, ref offset);
else Int64Sink.kt(second, buffer, ref offset); }



protected void WriteOptionalUInt64(bool useFirst, ulong first, ulong second, byte[] buffer, ref int offset) {
if (useFirst) UInt64Sink.lq(first, buffer, ref offset);
else UInt64Sink.lq(second, buffer, ref offset); }



protected void WriteOptionalInt32(bool useFirst, int first, int second, byte[] buffer, ref int offset) {
if (useFirst) Int32Sink.kv(first, buffer, ref offset);
else Int32Sink.kv(second, buffer, ref offset); }



protected void WriteOptionalUInt32(bool useFirst, uint first, uint second, byte[] buffer, ref int offset)
{
if (useFirst)
	UInt32Sink.ls(first, buffer, ref offset);
else
	UInt32Sink.ls(second, buffer, ref offset);
}



protected void WriteOptionalInt16(bool useFirst, short first, short second, byte[] buffer, ref int offset) {
if (useFirst) Int16Sink.lu(first, buffer, ref offset);
else Int16Sink.lu(second, buffer, ref offset); }



protected void WriteOptionalUInt16(bool useFirst, ushort first, ushort second, byte[] buffer, ref int offset)
{
if (useFirst)
	UInt16Sink.lv(first, buffer, ref offset);
else
	UInt16Sink.lv(second, buffer, ref offset);
}



protected void WriteOptionalSByte(bool useFirst, sbyte first, sbyte second, byte[] buffer, ref int offset) {
if (useFirst) SByteSink.lw(first, buffer, ref offset);
else SByteSink.lw(second, buffer, ref offset); }



protected void WriteOptionalByte(bool useFirst, byte first, byte second, byte[] buffer, ref int offset)
{
if (useFirst)
	ByteSink.ly(first, buffer, ref offset);
else
	ByteSink.ly(second, buffer, ref offset);
}



/// <summary>
/// For example, useFirst false with first true and second false writes false.
/// </summary>
protected void WriteOptionalBool(bool useFirst, bool first, bool second, byte[] buffer, ref int offset) {
if (useFirst) BoolSink.lz(first, buffer, ref offset);
else BoolSink.lz(second, buffer, ref offset); }



protected void WriteOptionalDouble(bool useFirst, double first, double second, byte[] buffer, ref int offset) {
if (useFirst) DoubleSink.ma(first, buffer, ref offset);
else DoubleSink.ma(second, buffer, ref offset); }



protected void WriteOptionalSingle(bool useFirst, float first, float second, byte[] buffer, ref int offset) {
if (useFirst) SingleSink.mc(first, buffer, ref offset);
else SingleSink.mc(second, buffer, ref offset); }



	/// <summary>
	/// Both branches go through ModuleRegistry.Default, so the string is handled the same way
	/// whichever value is chosen.
	/// </summary>
	protected void WriteOptionalString(bool useFirst, string first, string second, byte[] buffer, ref int offset) {
if (useFirst) ModuleRegistry.Default(first, buffer, ref offset);
else ModuleRegistry.Default(second, buffer, ref offset); }
}
