using System;
using System.Runtime.InteropServices;
using WelraNia.NotifyIcon.Interop;

// ReSharper disable once CheckNamespace
internal static class NotifyIconNative
{
    /// <summary>
    /// Every user32 import below shares this name, so the library is spelled once. Shell_NotifyIcon
    /// names shell32 with its own literal instead.
    /// </summary>
    private const string user32 = "user32.dll";

    #region Shell32

    /// <summary>
    /// Sends a message to the taskbar's status area.
    /// </summary>
    /// <see href="http://msdn.microsoft.com/en-us/library/bb762159.aspx"/>
    [DllImport("shell32.Dll", CharSet = CharSet.Unicode)]
    public static extern Boolean Shell_NotifyIcon(NotifyCommand command, [In] ref NotifyIconData notify);

    #endregion Shell32

    /// <summary>Creates an overlapped, pop-up, or child window with an extended window style.</summary>
    /// <param name="dwExStyle">The extended window style of the window being created</param>
    /// <param name="lpClassName">
    /// A null-terminated string or a class atom created by a previous call to
    /// <see cref="RegisterClassW(ref WindowClass)"/>
    /// </param>
    /// <param name="lpWindowName">The window name. If the window style specifies a title bar, the window title...</param>
    /// <param name="dwStyle">
    /// The style of the window being created. This parameter can be a combination of the window style values
    /// plus the control styles.
    /// </param>
    /// <param name="x">
    /// The initial horizontal position of the window. For an overlapped or pop-up window, the x parameter is the
    /// initial x-coordinate of the Window's upper-left corner, in screen coordinates.
    /// </param>
    /// <param name="y">
    /// The initial vertical position of the window. For an overlapped or pop-up window, the y parameter is the
    /// initial y-coordinate of the window's upper-left corner, in screen coordinates.
    /// </param>
    /// <param name="nWidth">
    /// The width, in device units, of the window. For overlapped windows, nWidth is the window's width, in device
    /// units, or CW_USEDEFAULT, in which case the window manager selects a default width and
    /// height.
    /// </param>
    /// <param name="nHeight">
    /// The height, in device units, of the window. For overlapped windows, nHeight is the window's height, in device
    /// units, or CW_USEDEFAULT, in which case the window manager creates a window that extends
    /// from position defined by nY to the default display height.
    /// </param>
    /// <param name="hwndParent">
    /// A handle to the parent or owner window of the window being created. To create a child window or an owned
    /// window, supply a valid window handle.
    /// </param>
    /// <param name="hMenu">
    /// A handle to a menu, or specifies a child-window identifier, depending on the window style.
    /// </param>
    /// <param name="hInstance">A handle to the instance of the module to be associated with the window</param>
    /// <param name="lpParam">Additional application data while generating the WM_CREATE message.</param>
    /// <returns>
    /// If the function succeeds, the return value is a handle to the new window. If the function fails, the return
    /// value is NULL. To get extended error information, call <see cref="Marshal.GetLastWin32Error()"/>.
    /// </returns>
    /// <remarks>
    /// For more information on extended window styles, see
    /// <a href="http://www.pinvoke.net/default.aspx/Constants.WindowExStyles">Extended Window Styles</a>
    /// </remarks>
    [DllImport(user32, SetLastError = true, CharSet = CharSet.Unicode)]
    public static extern IntPtr CreateWindowExW([In] Int32 dwExStyle, [In, MarshalAs(UnmanagedType.LPWStr)] String lpClassName, [In, MarshalAs(UnmanagedType.LPWStr)] String lpWindowName, [In] Int32 dwStyle, [In] Int32 x, [In] Int32 y, [In] Int32 nWidth, [In] Int32 nHeight, [In] IntPtr hwndParent, [In] IntPtr hMenu, [In] IntPtr hInstance, [In] IntPtr lpParam);

    /// <summary>
    /// Gives default handling to any message a window procedure does not process itself. wParam and
    /// lParam are IntPtr, so they stay pointer-sized in both 32-bit and 64-bit processes, and the
    /// result is passed back unchanged as the message result. SetLastError is not set here, so
    /// Marshal.GetLastWin32Error tells nothing about this call.
    /// </summary>
    [DllImport(user32)]
    public static extern IntPtr DefWindowProc([In] IntPtr hWnd, [In] UInt32 Msg, [In] IntPtr wParam, [In] IntPtr lParam);

    /// <summary>
    /// Registers a window class with attributes that are defined by a specific structure. The registered class
    /// can be created by the specified module.
    /// </summary>
    /// <param name="lpWndClassEx">A reference to a valid <see cref="WindowClass"/> object.</param>
    [DllImport(user32, CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern short RegisterClassW(ref WindowClass lpWndClassEx);

    /// <summary>
    /// Defines a new window message that is guaranteed to be unique throughout the system. The message value can
    /// be used when sending or posting messages.
    /// </summary>
    /// <see cref="http://msdn.microsoft.com/en-us/library/ms644947.aspx"/>
    [DllImport(user32, CharSet = CharSet.Unicode)]
    public static extern UInt32 RegisterWindowMessageW([In, MarshalAs(UnmanagedType.LPWStr)] String format);

    /// <summary>
    /// Destroys the specified window. The function sends WM_DESTROY messages to the window
    /// to deactivate it and remove the keyboard focus from it. The function also destroys the window's menu, flushes
    /// the thread message queue, destroys timers, removes clipboard ownership, and breaks the clipboard viewer chain
    /// (if the window is at the top of the viewer chain).
    /// </summary>
    /// <param name="hWnd">Handle to the window to be destroyed.</param>
    /// <returns>If the function succeeds, the return value is nonzero.</returns>
    /// <remarks>
    /// If the window being destroyed is a child window that <em>does not</em> have WS_EX_NOPARENTNOTIFY
    /// specified, a WM_PARENTNOTIFY message is sent to the parent.
    /// 
    /// If the specified window is a parent or owner window, <see cref="DestroyWindow"/> automatically destroys
    /// the associated child or owned windows when it destroys the parent or owner window. The function first destroys
    /// descendent or owned windows, and then it destroys the parent or owner window.
    /// 
    /// <see cref="DestroyWindow"/> also destroys modeless dialog boxes created by
    /// <see href="http://msdn.microsoft.com/en-us/library/ms632588.aspx">CreateDialog.</see>
    /// </remarks>
    /// <see href="http://msdn.microsoft.com/en-us/library/ms632682.aspx#windows_7"/>
    [DllImport(user32, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool DestroyWindow([In] IntPtr hWnd);

    /// <summary>Puts the thread that created the specified window into the foreground and activates the window.</summary>
    /// <param name="hWnd">A handle to the window.</param>
    /// <returns>
    /// If the window was brought to the foreground, the return value is <see langword="true"/>. If the window was
    /// not brought to the foreground, the return value is <see langword="false"/>.
    /// </returns>
    [DllImport(user32, CharSet = CharSet.Unicode)]
    public static extern bool SetForegroundWindow([In] IntPtr hWnd);

    /// <returns>
    /// The return value is the time, in milliseconds, that is used by the operating system to determine if two
    /// mouse clicks are considered a double-click. If the function fails, the return value is zero.
    /// </returns>
    [DllImport(user32, ExactSpelling = true, CharSet = CharSet.Auto)]
    public static extern Int32 GetDoubleClickTime();

    /// <summary>
    /// Writes the cursor position into lpPoint in physical screen pixels, without DPI
    /// virtualization, so it can differ from GetCursorPos in a process that is not DPI aware. Point
    /// must have the native POINT layout of two consecutive 32-bit integers, x then y, or the
    /// written values land in the wrong fields. SetLastError is set, so a false result can be
    /// explained through Marshal.GetLastWin32Error right after the call. Any other interop call
    /// made first may overwrite that error.
    /// </summary>
    [DllImport(user32, SetLastError = true)]
    public static extern Boolean GetPhysicalCursorPos(ref Point lpPoint);

    /// <summary>
    /// Writes the cursor position in logical coordinates into lpPoint, scaled for the calling
    /// process's DPI awareness. The result is marshaled as a four-byte Win32 BOOL. This matches the
    /// default Boolean marshaling that GetPhysicalCursorPos relies on. On a false result, lpPoint
    /// keeps whatever it held before the call, so callers should check the return before using the
    /// coordinates.
    /// </summary>
    [DllImport(user32, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public extern static bool GetCursorPos(ref Point lpPoint);
}
