/// <summary>
/// Serializes a named record into a 38-byte body made of a 12-character ASCII name, Major and Minor
/// bytes, 17 flag bytes, 6 payload bytes and an enabled byte, which together sum to TotalLength.
/// Output writes these in that order from the offset that OutgoingPacket.Create returns through b.
/// FillFlags and FillPayload set every element of whatever arrays the properties hold at the time.
/// </summary>
internal class Mcp_OutputToMcp
{
    private const MessageId RecordCode = MessageId.ToBridge_TestMode_Mcp_OutputToMcp;
    private const int NameLength = 12;
    private const int FlagCount = 17;
    private const int FlagBlockLength = 17;
    private const int PayloadLength = 6;
    private const int EnabledLength = 1;
    private const int TotalLength = 38;
    private readonly string _name;
    private byte _major = (byte)12;
    private byte _minor = (byte)12;
    private bool _isEnabled;
    private bool[] _flags = new bool[17];
    private byte[] _payload = new byte[6];

    internal string Name => _name;

    internal byte Major { get => _major; set => _major = value; }

    internal byte Minor { get => _minor; set => _minor = value; }

    /// <summary>
    /// The setters accept any array. Output needs at least 17 flags and 6 payload bytes and ignores
    /// any extras.
    /// </summary>
    internal bool[] Flags { get => _flags; set => _flags = value; }

    internal byte[] Payload { get => _payload; set => _payload = value; }

    internal bool IsEnabled { get => _isEnabled; set => _isEnabled = value; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal Mcp_OutputToMcp(string b)
    {
        _name = b;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal byte[] Output()
    {
        byte[] d = default;
        int e = default, u = default;
        var b = 0;

        d = OutgoingPacket.Create(RecordCode, TotalLength, ref b);
        h.WireText.Ascii().GetBytes(Name).CopyTo(d, b);

        // With b starting at b0, the name occupies b0 to b0+11, Major b0+12, Minor b0+13, flags
        // b0+14 to b0+30, payload b0+31 to b0+36 and the enabled byte b0+37.
        b += NameLength;

        d[b] = Major;
        b++;
        d[b] = Minor;
        b++;
        e = 0;
        while (e < FlagCount)
        {
            // Each flag is written as one byte, 1 for true and 0 for false.
            d[b + e] = Flags[e] ? (byte)1 : (byte)0;
            e++;
        }

        b += FlagBlockLength;
        u = 0;
        while (u < PayloadLength)
        {
            d[b + u] = Payload[u];
            u++;
        }

        b += PayloadLength;

        d[b] = IsEnabled ? (byte)1 : (byte)0;
        b++;
        return d;
    }

    internal void FillFlags(bool b)
    {
        var d = 0;
        // The loop runs to the array's own length, not FlagCount, so a replaced array of any size
        // is filled entirely.
        while (d < Flags.Length)
        {
            Flags[d] = b;
            d++;
        }
    }

    internal void FillPayload(byte b)
    {
        var d = 0;
        while (d < Payload.Length)
        {
            Payload[d] = b;

            d++;
        }
    }
}
