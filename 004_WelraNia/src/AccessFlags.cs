// ReSharper disable once CheckNamespace
[System.Flags]
internal enum AccessFlags : uint
{
    Read = 2u,
    Write = 4u,
    Execute = 8u,
    Hidden = 16u,
    Shared = 32u,
    Archive = 64u,
    Temporary = 128u,
    /// <summary>
    /// Everything sets all 32 bits, including bits no named flag uses.
    /// </summary>
    Everything = 4294967295u,
}
