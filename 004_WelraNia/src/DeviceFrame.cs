/*
 * Holds a named frame with a tag byte, an offset byte, a toggle array, a six-byte payload and an
 * enabled flag, and serializes it into a fixed 38-byte layout. BuildPacket gets the packet and a
 * starting offset from a header helper. It then writes the name, the two setting bytes, the
 * toggles, the payload and the enabled byte in that order, reading each through accessor delegates
 * that take this instance. FillToggles and FillPayload set every element of the array their
 * delegate currently returns.
 */
using System.Runtime.CompilerServices;

internal class DeviceFrame
{
    private byte _tag = (byte)Module1.rn<int>(-1451298280);

    private byte _offset = (byte)Module1.rj<int>(-1928574515);

    private bool[] _toggles = new bool[Module1.rx<int>(-236907166)];

    private byte[] _payload = new byte[6];

    private bool _isEnabled;

    private readonly string _name;

    private const _lmSTThSAIIE1XopehOQoS09oePAA MessageType = _lmSTThSAIIE1XopehOQoS09oePAA.Expired;

    private const int NameLength = 12;

    private const int SettingByteCount = 2;

    private const int ToggleCount = 17;

    private const int PayloadLength = 6;

    private const int EnabledLength = 1;

    /// <summary>
    /// 12 name bytes + 2 setting bytes + 17 toggle bytes + 6 payload bytes + 1 enabled byte = 38,
    /// the size of the body BuildPacket writes.
    /// </summary>
    private const int PacketLength = 38;

    internal string Name
    {
        get
        {
            return _name;
        }
    }

    internal byte Tag
    {
        get
        {
            return _tag;
        }
        set
        {
            _tag = value;
        }
    }

    internal byte Offset
    {
        get
        {
            return _offset;
        }
        set
        {
            _offset = value;
        }
    }

    internal bool[] Toggles
    {
        get
        {
            return _toggles;
        }
        set
        {
            _toggles = value;
        }
    }

    internal byte[] Payload
    {
        get
        {
            return _payload;
        }
        set
        {
            _payload = value;
        }
    }

    internal bool IsEnabled
    {
        get
        {
            return _isEnabled;
        }
        set
        {
            _isEnabled = value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal DeviceFrame(string b)
    {
        _name = b;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal byte[] BuildPacket()
    {
        int offset = 0;
        // offset is passed by ref, so all writes after this call start from wherever the header
        // step leaves it.
        byte[] packet = ArrayReader.cuw.Invoke(MessageType, PacketLength, ref offset);
        ArrayCopier.gAÜíw.Invoke(DelegateFactory.cvt.Invoke(Platform.EncodingProvider.atc.Invoke(), Platform.ObjectAccess.bbf.Invoke(this)), packet, offset);
        offset += NameLength;
        packet[offset] = BitAccessors.jw.cng.Invoke(this);
        offset++;
        packet[offset] = BitAccessors.jw.cnh.Invoke(this);
        offset++;
        // Seventeen toggles are written as 1/0 bytes. A toggle array shorter than 17 makes the
        // indexer throw, and any extra entries are left out.
        for (int i = 0; i < ToggleCount; i++)
        {
            packet[offset + i] = (byte)(BitSource.crr.Invoke(this)[i] ? 1 : 0);
        }
        offset += ToggleCount;
        for (int i = 0; i < PayloadLength; i++)
        {
            packet[offset + i] = ByteAccessors.ccj.Invoke(this)[i];
        }
        offset += PayloadLength;
        // The enabled flag takes the single final byte, 1 for true and 0 for false.
        packet[offset] = (byte)(PacketHelper.ck.bqp.Invoke(this) ? 1 : 0);
        offset += EnabledLength;
        return packet;
    }

    /// <summary>
    /// The bound comes from the current array, so an assigned array of any length is filled
    /// completely.
    /// </summary>
    internal void FillToggles(bool b)
    {
        for (int i = 0; i < BitSource.crr.Invoke(this).Length; i++)
        {
            BitSource.crr.Invoke(this)[i] = b;
        }
    }

    internal void FillPayload(byte b)
    {
        for (int i = 0; i < ByteAccessors.ccj.Invoke(this).Length; i++)
        {
            ByteAccessors.ccj.Invoke(this)[i] = b;
        }
    }
}
