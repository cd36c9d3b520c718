class CommandHandler
{
    internal ConnectionMode Command { get; private set; }

    internal CommandHandler ReadCommand(byte[] b)
    {
        int d = 4;
        Command = (ConnectionMode)b[d++];

        return this;
    }
}
