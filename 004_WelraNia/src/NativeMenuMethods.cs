/*
 * Declares user32 imports for posting messages and inserting items into a window's system menu,
 * together with related flag constants. It also registers a named window message once, when the
 * class is first used.
 */
using System;
using System.Runtime.InteropServices;

internal class NativeMenuMethods
{
    /// <summary>
    /// This mask keeps the low 16 bits of a value.
    /// </summary>
    internal const int WordMask = 65535;
    internal static readonly int RegisteredMessageId;
    internal const int SysCommandMessage = 274;
    internal const int MenuSeparatorFlag = 2048;
    internal const int MenuByPositionFlag = 1024;

    [DllImport("user32.dll", EntryPoint = "PostMessage")]
    internal static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

    [DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
    internal static extern int RegisterWindowMessage(string messageName);

    [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
    internal static extern IntPtr GetSystemMenu(IntPtr hWnd, bool revert);

    [DllImport("user32.dll", EntryPoint = "InsertMenu")]
    internal static extern bool InsertMenu(IntPtr hMenu, int position, int flags, int newItemId, string newItem);

    static NativeMenuMethods()
    {
        // RegisterWindowMessage returns the same id to every process that registers this name, so
        // the id can be shared across windows.
        RegisteredMessageId = RegisterWindowMessage("REGISTERED_MESSAGE_NAME");
    }
}
