using System;
using System.Text;

internal class PayloadBuilder
{
    private const CommandCode Command = CommandCode.Code103;
    private const int DefaultFirstByte = 12;
    private const int StateCount = 5;
    private const int TrueByte = 1;
    private const int SecondByteSize = 1;
    private const int DefaultSecondByte = 19;
    private const int TextFieldLength = 16;

    private readonly string text;
    private bool[] states = new bool[5];
    private byte firstByte = DefaultFirstByte, secondByte = DefaultSecondByte;

    internal string Text => text;
    internal bool[] States { get => states; set => states = value; }
    internal byte FirstByte { get => firstByte; set => firstByte = value; }
    internal byte SecondByte { get => secondByte; set => secondByte = value; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal PayloadBuilder(string b)
    { text = b; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal byte[] Build()
    {
        int offset = 0;
        byte[] buffer = Packet.Create(Command, TextFieldLength + StateCount + 2, ref offset);
        Encoding.UTF8.GetBytes(Text).CopyTo(buffer, offset);
        offset += TextFieldLength;
        for (int index = 0; index < StateCount; ++index)
        {
            buffer[offset + index] = (byte)(States[index] ? TrueByte : 0);
        }
        offset += StateCount;
        buffer[offset] = FirstByte;
        ++offset;
        buffer[offset] = SecondByte;
        ++offset;
        return buffer;
    }
}
