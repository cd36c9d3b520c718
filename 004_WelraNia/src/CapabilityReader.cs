using System;

internal class CapabilityReader
{
    private CapabilityFlags flags;

    internal CapabilityFlags Flags { get { return flags; } private set { flags = value; } }

    internal CapabilityReader ReadFlags(byte[] b)
    {
        int offset = 4;
        Flags = (CapabilityFlags)BitConverter.ToInt32(b, offset);
        offset += 4;
        return this;
    }

    [Flags]
    internal enum CapabilityFlags
    {
        None = 0,
        Option1 = 1,
        Option2 = 2,
        Option4 = 4,
        Option8 = 8,
        Option16 = 16,
        Option32 = 32,
        Option64 = 64,
        Option128 = 128,
        Option256 = 256,
        Option512 = 512,
        Option1024 = 1024,
        Option2048 = 2048
    }
}
