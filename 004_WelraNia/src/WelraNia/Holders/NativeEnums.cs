/// <summary>
/// Window messages the main window handles.
/// </summary>
internal static class NativeEnums
{
    internal const int WM_QUERYENDSESSION = 0x0011;
}
