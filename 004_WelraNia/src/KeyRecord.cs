internal class KeyRecord
    {
    private readonly string _key;

    internal string Key
    {
        get
        {
            return _key;
        }
    }

    private bool[] _flags = new bool[5];

    internal bool[] Flags
    {
        get
        {
            return _flags;
        }
        set
        {
            _flags = value;
        }
    }

    private byte _version;

    internal byte Version
    {
        get
        {
            return _version;
        }
        set
        {
            _version = value;
        }
    }

    private byte _level;

    internal byte Level
    {
        get
        {
            return _level;
        }
        set
        {
            _level = value;
        }
    }

    internal KeyRecord(string b)
    {
        _key = b;
    }
}
