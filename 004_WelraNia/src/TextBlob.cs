using System.Text;

internal class TextBlob
{
    private const CommandCode Command = CommandCode.Heartbeat;

    private const int TextSize = 12;

    private const int KeySize = 1;

    /// <summary>
    /// 12 text bytes plus 1 key byte.
    /// </summary>
    private const int PayloadSize = 13;

    private readonly string text;

    internal string Text
    {
        get { return this.text; }
    }

    internal byte Key
    {
        get { return this.key; }
        set { this.key = value; }
    }

    private byte key;

    internal TextBlob(string text)
    {
        this.text = text;
    }

    internal byte[] ToBytes()
    {
        int i = 0;
        byte[] array = PacketWriter.CreateHeader(Command, PayloadSize, ref i);
        // Text must fit in 12 ASCII bytes. A longer text spills into the key slot, which is
        // written afterwards.
        Encoding.ASCII.GetBytes(this.Text).CopyTo(array, i);
        i += TextSize;
        array[i] = this.Key;
        i += KeySize;
        return array;
    }
}
