/*
 * Serializes a caption, a flag array and three bytes into one outgoing message. The caption is
 * fixed at construction; callers set Flags and the byte properties, then call ComposeBytes.
 */
using System.Text;

/// <summary>
/// Test-mode output to a CDUv2 (Airbus and Boeing test pages): caption (the serial), nine lights,
/// then screen, backlight and annunciator brightness.
/// </summary>
internal class Cdu2_OutputToCdu
{
    private const MessageId Kind = MessageId.ToBridge_TestMode_Cdu2_OutputToCdu;
    private const int CaptionLength = 32;
    private const int FlagCount = 9;
    /// <summary>
    /// Equals 32 caption bytes + 9 flag bytes + 3 trailing bytes = 44.
    /// </summary>
    private const int PayloadLength = 44;

    private readonly string _caption;
    private bool[] _flags;
    private byte _leadByte;
    private byte _trailByte;
    private byte _modeByte;

    internal string Caption { get => _caption; }
    internal bool[] Flags { get => _flags; set => _flags = value; }
    internal byte LeadByte { get => _leadByte; set => _leadByte = value; }
    internal byte TrailByte { get => _trailByte; set => _trailByte = value; }
    internal byte ModeByte { get => _modeByte; set => _modeByte = value; }

    internal Cdu2_OutputToCdu(string caption)
    {
        _flags = new bool[FlagCount];
        _caption = CommandRouter.Group77.TrimSerial(caption);
    }

    internal byte[] ComposeBytes()
    {
        int index = 0;
        // index is passed by ref, so writing starts wherever Allocate leaves it.
        byte[] payload = CduPacket.Allocate(Kind, PayloadLength, ref index);

        Encoding.ASCII.GetBytes(this.Caption).CopyTo(payload, index);
        // The caption always takes 32 slots: a 2-character caption writes 2 bytes and index still
        // moves by 32, so the flags stay at a fixed offset.
        index += CaptionLength;

        for (int i = 0; i < FlagCount; i++)
        {
            payload[index + i] = (byte)(this.Flags[i] ? 1 : 0);
        }
        index += FlagCount;

        payload[index] = this.LeadByte;
        index++;
        payload[index] = this.TrailByte;
        index++;
        payload[index] = this.ModeByte;
        index++;

        return payload;
    }
}
