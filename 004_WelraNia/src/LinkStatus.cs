using System;
using System.Runtime.CompilerServices;

// ReSharper disable InconsistentNaming
// ReSharper disable once CheckNamespace
internal class LinkStatus
{
    /// <summary>
    /// Setters are private, so only this class replaces these values, but callers get the array
    /// itself and can change its bytes.
    /// </summary>
    internal byte[] Buffer
    {
        get { return _buffer; }
        private set { _buffer = value; }
    }

    internal string Text
    {
        get { return _text; }
        private set { _text = value; }
    }

    internal LinkState State
    {
        get { return _state; }
        private set { _state = value; }
    }

    internal float Value
    {
        get { return _value; }
        private set { _value = value; }
    }

    private const int BufferLength = 6;

    private const int WordSize = 4;

    private const int FrameOffset = 9;

    /// <summary>
    /// Sized to match BufferLength.
    /// </summary>
    private byte[] _buffer = new byte[6];

    private string _text = string.Empty;

    private LinkState _state = LinkState.Unset;

    private float _value = -1f;
}

// ReSharper restore InconsistentNaming
