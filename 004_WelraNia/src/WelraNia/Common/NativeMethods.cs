/*
 * Declares the user32 calls used to post messages to other windows, and registers
 * WM_SHOWMAINWINDOW, a message ID that every process registering the same string receives.
 */
using System;
using System.Runtime.InteropServices;

namespace WelraNia.Common
{
    // http://pinvoke.net/default.aspx/user32/SendMessage.html
    // http://pinvoke.net/default.aspx/user32/PostMessage.html

    internal class NativeMethods
    {
        [DllImport("user32.dll")]
        internal static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
        [DllImport("user32.dll")]
        internal static extern int RegisterWindowMessage(string message);

        internal const int HWND_BROADCAST = 0xffff;
        internal static readonly int WM_SHOWMAINWINDOW = RegisterWindowMessage(@"{206C1EDE-B6A3-42AD-802A-1C910CB523FC}");
    }
}
