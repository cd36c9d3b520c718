using System.Text;

internal class ConfigEncoder {
    private const ChunkKind Kind = ChunkKind.Config;
    private const int SourceLength = 12;
    private const int FlagCount = 5;
    private const int VersionLength = 1;
    private const int RevisionLength = 1;
    private const int PayloadLength = 19;
    private readonly string source;
    internal string Source {
        get {
            return source;
        }
    }
    internal bool[] Flags {
        get {
            return flags;
        }
        set {
            flags = value;
        }
    }
    internal byte Version {
        get {
            return version;
        }
        set {
            version = value;
        }
    }
    internal byte Revision {
        get {
            return revision;
        }
        set {
            revision = value;
        }
    }
    private bool[] flags = new bool[FlagCount];
    private byte version = (byte)Module1.qb<int>(309055870);
    private byte revision = (byte)Module1.pz<int>(1375720268);
    internal ConfigEncoder(string source) {
        this.source = source;
    }
    internal byte[] Encode() {
        int offset = 0;
        byte[] frame = ArrayReader.Create(Kind, PayloadLength, ref offset);
        Encoding.ASCII.GetBytes(Source).CopyTo(frame, offset);
        offset += SourceLength;
        for (int index = 0; index < FlagCount; index++) {
            frame[offset + index] = (byte)(Flags[index] ? 1 : 0);
        }
        offset += FlagCount;
        frame[offset] = Version;
        offset += VersionLength;
        frame[offset] = Revision;
        offset += RevisionLength;
        return frame;
    }
}
