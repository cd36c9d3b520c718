using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class WindowMessageInterop
{
    internal static readonly int DecodedHandle;
    internal const int MaxWordValue = 65535;
    /// <summary>
    /// Returns without waiting for the target window to process the message.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "PostMessage")]
    internal static extern bool PostMessage(IntPtr p0, int p1, IntPtr p2, IntPtr p3);

    [DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
    internal static extern int RegisterWindowMessage(string p0);

    [MethodImpl(MethodImplOptions.NoInlining)]
    static WindowMessageInterop()
    {
        // Runs once, before the type is first used, so this value stays fixed afterwards.
        DecodedHandle = DelegateInvoker.RegisterMessage.Invoke(Module1.DecodeString<string>(1664261982));
    }
}
