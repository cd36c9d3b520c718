/// <summary>
/// Builds an outgoing 13-byte body for RecordCode: a 12-character ASCII text field followed by a
/// one-byte marker, written from the offset that OutgoingPacket.Create returns through b.
/// </summary>
internal class TextRecord
{
    private const ResultCode RecordCode = ResultCode._lJauK68pUl674lVQiskxzIANMSE;
    private const int TextLength = 12;
    private const int MarkerLength = 1;
    private const int TotalLength = 13;
    private readonly string _text;
    private byte _marker = (byte)48;

    internal string Text => _text;

    internal byte Marker { get => _marker; set => _marker = value; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal TextRecord(string b)
    {
        _text = b;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal byte[] GetBytes()
    {
        byte[] d = default;
        var b = 0;

        d = OutgoingPacket.Create(RecordCode, TotalLength, ref b);
        h.WireText.Ascii().GetBytes(Text).CopyTo(d, b);

        // b always moves 12, whatever the text length. Shorter text leaves the rest of the field
        // as Create returned it, and a 13th character is overwritten by Marker.
        b += TextLength;

        d[b] = Marker;
        b++;
        return d;
    }
}
