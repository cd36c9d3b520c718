/// <summary>
/// Holds a packet's flags and text fields behind getter-only access from outside: every setter is
/// private, so only code inside the class can change them.
/// </summary>
internal class ClientSendPacket
{
    internal bool HasHeader { get => _hasHeader; private set => _hasHeader = value; }
    internal bool IsCompressed { get => _isCompressed; private set => _isCompressed = value; }
    internal bool IsEncrypted { get => _isEncrypted; private set => _isEncrypted = value; }
    internal bool IsArchived { get => _isArchived; private set => _isArchived = value; }
    internal bool IsReady { get => _isReady; private set => _isReady = value; }
    internal string Title { get => _title; private set => _title = value; }
    internal string Author { get => _author; private set => _author = value; }
    internal string Category { get => _category; private set => _category = value; }
    internal string Summary { get => _summary; private set => _summary = value; }
    internal bool IsLocked { get => _isLocked; private set => _isLocked = value; }

    /// <summary>
    /// All flags start false, since neither an initializer nor the constructor sets them.
    /// </summary>
    private bool _hasHeader;
    private bool _isCompressed;
    private bool _isEncrypted;
    private bool _isArchived;
    private bool _isReady;
    private bool _isLocked;

    /// <summary>
    /// Strings start as empty rather than null, so readers can use them without a null check.
    /// </summary>
    private string _title = string.Empty;
    private string _author = string.Empty;
    private string _category = string.Empty;
    private string _summary = string.Empty;

    /// <summary>
    /// The constructor does nothing beyond the field initializers.
    /// </summary>
    public ClientSendPacket() { 
    }
}
