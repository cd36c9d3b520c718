using System;
using System.Runtime.InteropServices;

internal class NativeWindowMethods
{
    internal const int WordMask = 0xFFFF;
    internal static readonly int RegisteredMessageId;

    internal const int WmSysCommand = 0x112;
    internal const int WmNcLButtonDblClk = 0xA3;

    internal const int MF_SEPARATOR = 0x800;
    internal const int MF_STRING = 0x400;
    internal const uint MsgFilterAllow = 1;

    [DllImport("user32.dll")]
    internal static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

    [DllImport("user32.dll")]
    internal static extern int RegisterWindowMessage(string lpString);

    [DllImport("user32.dll")]
    internal static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

    [DllImport("user32.dll")]
    internal static extern bool InsertMenu(IntPtr hMenu, int wPosition, int wFlags, int wIdNewItem, string lpNewItem);

    [DllImport("user32.dll")]
    internal static extern IntPtr ChangeWindowMessageFilter(uint message, uint flag);

    static NativeWindowMethods()
    {
        RegisteredMessageId = RegisterWindowMessage("WelraNia.RegisteredMessage");
    }
}
