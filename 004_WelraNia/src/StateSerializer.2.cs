using WelraNia.Bridge.DfuDevice;
using System;
using System.Collections.Generic;
using System.Text;

class StateSerializer
{
    const ResultCode RequestCode = ResultCode.Expired;
    const int KeySize = 12;
    const int FlagCount = 5;
    const int ModeSize = 1;
    const int LevelSize = 1;
    const int PayloadSize = 19;

    readonly string key;
    internal string Key => key;
    internal bool[] Flags { get; set; } = new bool[FlagCount];
    internal byte Mode { get; set; }
    internal byte Level { get; set; }

    internal StateSerializer(string b)
    {
        key = b;
    }

    internal byte[] Serialize()
    {
        byte[] d;
        int i, b = 0;

        d = ControlProtocol.CreateRequest(RequestCode, PayloadSize, ref b);
        Encoding.ASCII.GetBytes(Key).CopyTo(d, b);
        b += KeySize;
        for (i = 0; i < FlagCount; i++)
        {
            d[b + i] = Flags[i] ? (byte)1 : (byte)0;
        }

        b += FlagCount;
        d[b] = Mode;
        b += ModeSize;
        d[b] = Level;
        b += LevelSize;

        return d;
    }
}
