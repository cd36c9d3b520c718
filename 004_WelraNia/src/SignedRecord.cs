/*
 * Serializes a label, five flags and three bytes into one outgoing message, in the same layout as
 * the nine-flag variant but with fewer flag bytes. The label is fixed at construction; callers set
 * the rest, then call BuildPayload.
 */
using System.Text;

/// <summary>
/// Test-mode output to a CDUv2 with the Boeing page: label (the serial), five lights, then screen,
/// backlight and annunciator brightness.
/// </summary>
internal class SignedRecord
{
    private const MessageId Kind = MessageId.ToBridge_TestMode_Cdu2Boeing_OutputToCdu;
    private const int LabelLength = 32;
    private const int FlagCount = 5;
    /// <summary>
    /// Equals 32 label bytes + 5 flag bytes + 3 trailing bytes = 40.
    /// </summary>
    private const int PayloadLength = 40;

    private readonly string _label;
    private bool[] _flags;
    private byte _primaryCode;
    private byte _secondaryCode;
    private byte _tertiaryCode;

    internal string Label { get => _label; }
    internal bool[] Flags { get => _flags; set => _flags = value; }
    internal byte PrimaryCode { get => _primaryCode; set => _primaryCode = value; }
    internal byte SecondaryCode { get => _secondaryCode; set => _secondaryCode = value; }
    internal byte TertiaryCode { get => _tertiaryCode; set => _tertiaryCode = value; }

    internal SignedRecord(string label)
    {
        _flags = new bool[FlagCount];
        _label = CommandRouter.Group77.TrimSerial(label);
    }

    internal byte[] BuildPayload()
    {
        int index = 0;
        // index is passed by ref, so writing starts wherever Allocate leaves it.
        byte[] payload = CduPacket.Allocate(Kind, PayloadLength, ref index);

        Encoding.ASCII.GetBytes(this.Label).CopyTo(payload, index);
        index += LabelLength;

        // Each flag becomes one byte, 1 or 0; a Flags array shorter than 5 makes this loop throw.
        for (int i = 0; i < FlagCount; i++)
        {
            payload[index + i] = (byte)(this.Flags[i] ? 1 : 0);
        }
        index += FlagCount;

        payload[index] = this.PrimaryCode;
        index++;
        payload[index] = this.SecondaryCode;
        index++;
        payload[index] = this.TertiaryCode;
        index++;

        return payload;
    }
}
