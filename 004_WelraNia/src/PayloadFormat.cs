/// <summary>
/// Byte-sized status codes, with zero meaning Unset and separate Ready and Failed values.
/// </summary>
internal enum PayloadFormat : byte
{
    Unset = 0,
    Ready = 1,
    Failed = 2,
}
