/*
 * Declares user32 functions for posting messages, registering a window message and inserting items
 * into a window's system menu, along with the related Win32 constants. A registered message id is
 * obtained once during type initialization.
 */
#nullable enable
using System;
using System.Runtime.CompilerServices;
internal class NativeMenuMethods {
    /// <summary>
    /// Keeps the low 16 bits of a value, for example 0x12345678 &amp; 65535 gives 0x5678.
    /// </summary>
    internal const int WordMask = 65535;
    internal static readonly int RegisteredMessageId;

    /// <summary>
    /// WM_SYSCOMMAND, the message sent when a system menu command is chosen.
    /// </summary>
    internal const int WmSysCommand = 0x0112;
    /// <summary>
    /// MF_SEPARATOR and MF_BREAK flags for InsertMenu.
    /// </summary>
    internal const int MfSeparator = 0x800;
    internal const int MfBreak = 0x400;

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessage")]
    internal static extern bool PostMessage(System.IntPtr p0, int p1, System.IntPtr p2, System.IntPtr p3);
    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
    internal static extern int RegisterWindowMessage(string p0);
    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
    internal static extern System.IntPtr GetSystemMenu(System.IntPtr p0, bool p1);
    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "InsertMenu")]
    internal static extern bool InsertMenu(System.IntPtr p0, int p1, int p2, int p3, string p4);

    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static NativeMenuMethods() {
        // Runs once before the first use of the type; RegisteredMessageId stays fixed after that.
        RegisteredMessageId = NativeDelegates.chc.Invoke(Module1.ri<string>(-493598616));
    }
}
