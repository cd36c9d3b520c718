/*
 * Declares the Win32 calls a tray icon needs: Shell_NotifyIcon to add or change it, window class
 * registration, window creation and destruction, message registration and default handling, and
 * foreground, double-click time and cursor queries. RegisterClassW must succeed before
 * CreateWindowExW can use that class name.
 */
using System;
using System.Runtime.InteropServices;
using WelraNia.NotifyIcon.Interop;

internal static class NativeMethods
{
    private const string User32 = "user32.dll";

    /// <summary>
    /// With CharSet.Unicode and no exact spelling, the runtime binds the wide Shell_NotifyIconW
    /// entry point, so strings in NotifyIconData marshal as UTF-16.
    /// </summary>
    [DllImport("shell32.Dll", EntryPoint = "Shell_NotifyIcon", CharSet = CharSet.Unicode)]
    public static extern bool Shell_NotifyIcon(NotifyCommand cmd, [In] ref NotifyIconData data);

    [DllImport(User32, EntryPoint = "CreateWindowExW", SetLastError = true)]
    public static extern IntPtr CreateWindowExW(int dwExStyle,
        [MarshalAs(UnmanagedType.LPWStr)] string lpClassName,
        [MarshalAs(UnmanagedType.LPWStr)] string lpWindowName,
        int dwStyle, int x, int y, int nWidth, int nHeight,
        IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);

    [DllImport(User32, EntryPoint = "DefWindowProc")]
    public static extern IntPtr DefWindowProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// Returns the class atom, or zero on failure; SetLastError lets Marshal.GetLastWin32Error read
    /// the cause.
    /// </summary>
    [DllImport(User32, EntryPoint = "RegisterClassW", SetLastError = true)]
    public static extern short RegisterClassW(ref WindowClass lpWndClass);

    [DllImport(User32, EntryPoint = "RegisterWindowMessageW")]
    public static extern uint RegisterWindowMessageW([MarshalAs(UnmanagedType.LPWStr)] string lpString);

    [DllImport(User32, EntryPoint = "DestroyWindow", SetLastError = true)]
    public static extern bool DestroyWindow(IntPtr hWnd);

    [DllImport(User32, EntryPoint = "SetForegroundWindow")]
    public static extern bool SetForegroundWindow(IntPtr hWnd);

    [DllImport(User32, EntryPoint = "GetDoubleClickTime", ExactSpelling = true, CharSet = CharSet.Auto)]
    public static extern int GetDoubleClickTime();

    /// <summary>
    /// Gives physical pixels, while GetCursorPos gives coordinates scaled for the caller's DPI
    /// awareness.
    /// </summary>
    [DllImport(User32, EntryPoint = "GetPhysicalCursorPos", SetLastError = true)]
    public static extern bool GetPhysicalCursorPos(ref Point lpPoint);

    [DllImport(User32, EntryPoint = "GetCursorPos", SetLastError = true)]
    public static extern bool GetCursorPos(ref Point lpPoint);
}
