using System.Runtime.CompilerServices;
using System.Text;
using WelraNia.Bridge;

class PacketWriter
{
    const PacketType type = PacketType.HundredThree;
    const int labelSize = 12;
    const int flagCount = 5;
    const int modeSize = 1;
    const int channelSize = 1;
    const int size = labelSize + flagCount + modeSize + channelSize;

    internal string Label { get { return label; } }
    internal bool[] BoolFlags { get { return boolFlags; } set { boolFlags = value; } }
    internal byte Mode { get { return mode; } set { mode = value; } }
    internal byte Channel { get { return channel; } set { channel = value; } }

    readonly string label;
    bool[] boolFlags = new bool[flagCount];
    byte mode = 0;
    byte channel = 0;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal PacketWriter(string label)
    {
        this.label = label;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] Serialize()
    {
        byte[] b = default;
        int p = 0;

        b = Buffer.Range(type, size, ref p);
        Encoding.ASCII.GetBytes(Label).CopyTo(b, p);
        p += labelSize;

        for (int p2 = 0; p2 < flagCount; p2++)
            b[p + p2] = (byte)(BoolFlags[p2] ? 1 : 0);

        p += flagCount;

        { b[p] = Mode; p++; }
        { b[p] = Channel; p++; }

        return b;
    }
}
