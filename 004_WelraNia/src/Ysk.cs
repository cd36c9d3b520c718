/*
 * Groups device-related records into plain holder classes with no logic beyond property access.
 * KeyPacket and ImageHeader each take a name at construction and keep byte codes, flag arrays and
 * a byte buffer, with starting sizes and values set by field initializers. PackageIndex keeps a
 * growable list of PackageEntry records, each pairing a name, a DfuDeviceType, hash bytes, hash
 * text and a version. FirmwareInfo exposes a checksum, signature, kind and scale that only its own
 * members can set. The classes share no state with one another.
 */
using System.Collections.Generic;

internal class KeyPacket
{
    private readonly string _label;

    /// <summary>
    /// These initializers run for each instance before the constructor body, and the byte cast
    /// keeps only the low eight bits of each Module1 result.
    /// </summary>
    private byte _primaryCode = (byte)Module1.qx<int>(-395017455),
        _secondaryCode = (byte)Module1.rb<int>(590081500),
        _tertiaryCode = (byte)Module1.qv<int>(2132);
    private bool[] _enabledFlags = new bool[6];
    private byte[] _payload = new byte[4];
    /// <summary>
    /// If Module1 returns a negative length, this initializer throws OverflowException during
    /// construction.
    /// </summary>
    private bool[] _activeFlags = new bool[Module1.rb<int>(-2140482528)];

    internal string Label => _label;

    internal byte PrimaryCode
    {
        get => _primaryCode;
        set => _primaryCode = value;
    }

    internal byte SecondaryCode
    {
        get => _secondaryCode;
        set => _secondaryCode = value;
    }

    internal byte TertiaryCode
    {
        get => _tertiaryCode;
        set => _tertiaryCode = value;
    }

    internal bool[] EnabledFlags
    {
        get => _enabledFlags;
        // The setter stores the caller's array reference without copying it, so later changes made
        // through either reference are shared.
        set => _enabledFlags = value;
    }

    internal byte[] Payload
    {
        get => _payload;
        set => _payload = value;
    }

    internal bool[] ActiveFlags
    {
        get => _activeFlags;
        set => _activeFlags = value;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal KeyPacket(string label) { _label = label; }
}

internal class ImageHeader
{
    private readonly string _name;
    private bool _ready;

    internal string Name => _name;

    internal byte MajorVersion
    {
        get => _majorVersion;
        set => _majorVersion = value;
    }

    internal byte MinorVersion
    {
        get => _minorVersion;
        set => _minorVersion = value;
    }

    internal bool[] Flags
    {
        get => _flags;
        set => _flags = value;
    }

    internal byte[] Data
    {
        get => _data;
        set => _data = value;
    }

    internal bool Ready
    {
        get => _ready;
        set => _ready = value;
    }

    /// <summary>
    /// These fields are declared after the properties but are still initialized before the
    /// constructor body runs.
    /// </summary>
    private byte _majorVersion = (byte)Module1.rn<int>(-345700442),
        _minorVersion = (byte)Module1.rb<int>(590081500);

    private bool[] _flags = new bool[Module1.rd<int>(825333909)];

    private byte[] _data = new byte[6];

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal ImageHeader(string name) { _name = name; }
}

internal class PackageIndex
{
    /// <summary>
    /// Returns the same list instance, so callers add and remove entries directly; readonly fixes
    /// only the reference.
    /// </summary>
    internal List<PackageEntry> Entries => _entries;

    private readonly List<PackageEntry> _entries = new List<PackageEntry>();

    internal class PackageEntry
    {
        private readonly string _name;

        private readonly WelraNia.Bridge.DfuDevice.DfuDeviceType _deviceType;

        private readonly byte[] _hash;

        private readonly string _hashText;

        private readonly string _version;

        internal string Name => _name;

        internal WelraNia.Bridge.DfuDevice.DfuDeviceType DeviceType => _deviceType;

        internal byte[] Hash => _hash;

        internal string HashText => _hashText;

        internal string Version => _version;
    }
}

internal class FirmwareInfo
{
    internal byte[] Checksum { get; private set; } = new byte[6];

    internal string Signature { get; private set; } = string.Empty;

    internal FirmwareKind Kind
    {
        get;
        private set;
    } = FirmwareKind.Unknown;

    internal float Scale { get; private set; } = -1f;
}
