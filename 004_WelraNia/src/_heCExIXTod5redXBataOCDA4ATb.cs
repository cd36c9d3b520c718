/*
 * Reads a header from a byte array into a label string, a HeaderWriter kind and a Single scale,
 * exposed as read-only properties that only ParseHeader sets. Before parsing they hold an empty
 * label, HeaderWriter.Unknown and a scale of -1.
 */
using System;
using System.Diagnostics;

internal class _heCExIXTod5redXBataOCDA4ATb
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String _label = String.Empty;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private HeaderWriter _kind = HeaderWriter.Unknown;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Single _scale = -1f;
    private const Int32 LabelLength = 32;
    private const Int32 ValueSize = 4;
    private const Int32 ReservedSize = 9;
    internal String Label
    {
        get { return _label; }
        private set { _label = value; }
    }
    internal HeaderWriter Kind
    {
        get { return _kind; }
        private set { _kind = value; }
    }
    internal Single Scale
    {
        get { return _scale; }
        private set { _scale = value; }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal _heCExIXTod5redXBataOCDA4ATb ParseHeader(Byte[] data)
    {
        // Fields are read in order after skipping the first four bytes: first the label window,
        // then, after a further fixed advance, the Int32 kind, then the Single scale four bytes
        // later.
        Int32 offset = 4;
        Label = Hooks.Buffers.Trim(Hooks.Buffers.Decode(CharArrays.Pick(ByteSegmentReader.Window(Hooks.Access.Source(), data, offset, Module1.rr<Int32>(1322983210)), new Char[1])));
        offset += Module1.sb<Int32>(54889090);
        Kind = (HeaderWriter)IntReader.Slice(data, offset);
        offset += 4;
        Scale = SingleReader.Read(data, offset);
        // Returning this lets construction and parsing be written as a single expression.
        return this;
    }
}
