using System;
using System.Runtime.InteropServices;

internal class NativeMenu
{
    internal const int LowWordMask = 0xFFFF;
    internal static readonly int MenuMessageId;
    internal const int SysCommandMessage = 0x112;
    internal const int MenuSeparatorFlag = 0x800;
    internal const int MenuByPositionFlag = 0x400;

    [DllImport("user32.dll", EntryPoint = "PostMessage")]
    internal static extern bool PostMessage(IntPtr p0, int p1, IntPtr p2, IntPtr p3);

    [DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
    internal static extern int RegisterWindowMessage(string p0);

    [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
    internal static extern IntPtr GetSystemMenu(IntPtr p0, bool p1);

    [DllImport("user32.dll", EntryPoint = "InsertMenu")]
    internal static extern bool InsertMenu(IntPtr p0, int p1, int p2, int p3, string p4);

    static NativeMenu()
    {
        MenuMessageId = RegisterWindowMessage("UNREADABLE_MENU_MESSAGE_NAME");
    }
}
