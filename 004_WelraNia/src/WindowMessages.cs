/// <summary>
/// Wraps the user32 calls for registering a named window message and posting messages, and holds a
/// message id that the static constructor sets once.
/// </summary>
internal class WindowMessages
{
    internal const int MaxWordValue = 65535;
    internal static readonly int WindowMessageId;
    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessage")]
    internal static extern bool PostMessage(nint hWnd, int msg, nint wParam, nint lParam);

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
    internal static extern int RegisterWindowMessage(string messageName);
    static WindowMessages()
    {
        // Static constructor semantics make this the single assignment, run before any static
        // member is first used.
        WindowMessageId = kx.car.Invoke(Module1.py<string>(-1344582395));
    }
}
