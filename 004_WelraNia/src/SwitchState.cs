// ReSharper disable once CheckNamespace
internal enum SwitchState : byte
{
    /// <summary>
    /// Stored as one byte. Disabled is the zero default.
    /// </summary>
    Disabled = 0,
    Enabled = 1,
    Toggled = 2,
}
