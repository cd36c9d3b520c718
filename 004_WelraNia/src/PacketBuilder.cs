using System;
using System.Text;

using System.Runtime.CompilerServices;

internal class PacketBuilder
{
    const PacketKind Kind = PacketKind.Configuration;
    const Int32 SourceLength = 12;
    const Int32 FlagCount = 5;
    const Int32 ModeLength = 1;
    const Int32 LevelLength = 1;
    /// <summary>
    /// Must equal SourceLength + FlagCount + ModeLength + LevelLength, which is 12 + 5 + 1 + 1 =
    /// 19.
    /// </summary>
    const Int32 PayloadLength = 19;

    readonly String source;
    internal String Source
    {
        get
        {
            return this.source;
        }
    }

    Boolean[] flags =
    new Boolean[FlagCount];

    Byte mode = ((Byte)0X0);

    internal Boolean[] Flags
    {
        get
        {
            return this.flags;
        }
        set
        {
            this.flags = value;
        }
    }
    internal Byte Mode
    {
        get
        {
            return this.mode;
        }
        set
        {
            this.mode = value;
        }
    }

    Byte level = ((Byte)0X0);

    internal Byte Level
    {
        get
        {
            return this.level;
        }
        set
        {
            this.level = value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal PacketBuilder(String b)
    {
        this.source =
        b;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Byte[] Serialize()
    {
        Int32 a = 0;

        // Writes start at the offset held in a once Create returns.
        Byte[] d = Packet.Create(Kind, PayloadLength, ref a);

        // Flags always start 12 bytes after Source, so Source must fit in 12 ASCII bytes.
        // Non-ASCII characters encode as '?'.
        Encoding.ASCII.GetBytes(this.Source).CopyTo(d, a);

        a += SourceLength;

        // The Flags setter accepts any array, but this loop needs at least FlagCount elements.
        for (Int32 e = 0; e < FlagCount; e++)
        {
            d[a + e] =
            this.Flags[e] ? ((Byte)0X1) : ((Byte)0X0);
        }

        a += FlagCount;

        // Mode goes at payload offset 17 and Level at 18.
        d[a] = this.Mode;

        a += ModeLength;

        d[a] = this.Level;

        return d;
    }
}
