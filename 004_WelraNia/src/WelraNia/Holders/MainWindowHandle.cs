using System;
using System.Windows;
using System.Windows.Interop;
using WelraNia;

/// <summary>
/// Proxy holder: takes the main window's handle once it exists.
/// </summary>
internal static partial class MainWindowHandle
{
    /// <summary>
    /// The window behind the handle becomes the owner of the program's message boxes.
    /// </summary>
    internal static void Attach(IntPtr hwnd)
    {
        if (HwndSource.FromHwnd(hwnd)?.RootVisual is Window window)
            App.MainWindowInstance = window;
    }
}
