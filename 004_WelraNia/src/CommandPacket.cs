/// <summary>
/// Takes the command code from the byte at offset 4 and returns itself.
/// </summary>
internal class CommandPacket
{
    internal CommandType Command { get; private set; }

    internal CommandPacket ReadCommand(byte[] b)
    {
        var index = 4;
        Command = (CommandType)b[index];
        return this;
    }
}
