/*
 * Builds a 38-byte packet for command HundredFive. Packet.Create supplies the buffer and, through
 * chunk, the offset where the body starts. Serialize then writes a prefix byte, the source text in
 * a 12-byte field, an enabled byte, a suffix byte, two flag bytes and six payload bytes, for 23
 * body bytes in all.
 */
using System.Text;

/// <summary>
/// формирование пакета с текстом, флагами и данными
/// </summary>
internal class StringSerializer
{
    private const CommandCode Command = CommandCode.HundredFive;
    private const int SourceLength = 12;
    private const int FlagCount = 2;
    private const int DefaultPrefix = 17;
    private const int PayloadLength = 6;
    private const int DefaultSuffix = 1;
    private const int PacketLength = 38;

    internal string Source { get; }
    internal byte Prefix { get; set; } = DefaultPrefix;
    internal byte Suffix { get; set; } = DefaultSuffix;
    internal bool[] Flags { get; set; } = new bool[FlagCount];
    internal byte[] Payload { get; set; } = new byte[PayloadLength];
    internal bool IsEnabled { get; set; }

    internal StringSerializer(string source)
    {
        Source = source;
    }

    /// <summary>
    /// формируем пакет
    /// </summary>
    /// <returns></returns>
    internal byte[] Serialize()
    {
        int chunk = 0;
        var bufHid = Packet.Create(Command, PacketLength, ref chunk);

        bufHid[chunk] = Prefix;
        chunk++;
        // The offset advances a fixed 12 bytes whatever the text length, so a 5-character source
        // leaves the last 7 bytes of the field as Packet.Create left them.
        Encoding.ASCII.GetBytes(Source).CopyTo(bufHid, chunk);
        chunk += SourceLength;
        // Booleans go out as 1 or 0, the same rule the flag loop uses.
        bufHid[chunk] = (byte)(IsEnabled == true ? 1 : 0);
        chunk++;
        bufHid[chunk] = Suffix;
        chunk++;
        for (int i = 0; i < FlagCount; i++)
        {
            bufHid[chunk + i] = (byte)(Flags[i] == true ? 1 : 0);
        }
        chunk += FlagCount;

        for (int i = 0; i < PayloadLength; i++)
        {
            bufHid[chunk + i] = Payload[i];
        }

        return bufHid;
    }

    /// <summary>
    /// установка всех флагов
    /// </summary>
    internal void WriteFlags(bool value)
    {
        // Loops over Flags.Length, so an array assigned through the setter is filled in full.
        for (int i = 0; i < Flags.Length; i++)
        {
            Flags[i] = value;
        }
    }

    /// <summary>
    /// заполнение данных одним значением
    /// </summary>
    internal void WritePayload(byte value)
    {
        for (int i = 0; i < Payload.Length; i++)
        {
            Payload[i] = value;
        }
    }
}
