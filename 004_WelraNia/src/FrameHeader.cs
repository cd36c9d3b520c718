/*
 * Reads a fixed-layout header out of a byte array into a tag string, a FrameKind and a Single
 * weight, which only ParseFrame can set. Until ParseFrame runs, the properties hold their
 * defaults: an empty tag, FrameKind.Unknown and a weight of -1.
 */
using System;
using System.Diagnostics;

internal class FrameHeader
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String _tag = String.Empty;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private FrameKind _kind = FrameKind.Unknown;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Single _weight = -1f;
    private const Int32 TagLength = 64;
    private const Int32 ValueSize = 4;
    private const Int32 ReservedSize = 9;
    internal String Tag
    {
        get { return _tag; }
        private set { _tag = value; }
    }
    internal FrameKind Kind
    {
        get { return _kind; }
        private set { _kind = value; }
    }
    internal Single Weight
    {
        get { return _weight; }
        private set { _weight = value; }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal FrameHeader ParseFrame(Byte[] data)
    {
        // The first four bytes are skipped, and every later field offset is counted on from this
        // position.
        Int32 offset = 4;
        Tag = Hooks.Buffers.Trim(Hooks.Buffers.Decode(CharArrays.Pick(ByteSegmentReader.Window(Hooks.Access.FrameSource(), data, offset, Module1.sj<Int32>(-1669283756)), new Char[1])));
        offset += Module1.sb<Int32>(54888352);
        Kind = (FrameKind)IntReader.Slice(data, offset);
        // The kind is stored as a four-byte Int32, so the weight starts directly after it.
        offset += 4;
        Weight = SingleReader.Read(data, offset);
        // Returning the same instance lets a new header be created and parsed in one expression.
        return this;
    }
}
