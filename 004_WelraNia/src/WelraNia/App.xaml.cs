using System;
using System.Windows;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WelraNia.Tests")]

namespace WelraNia
{
    /// <summary>
    /// The program's start: sets up the runtime folder, the settings, the main window and the
    /// bridge, and stops the bridge on exit.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Folder of the bridge executables and runtime files; the install step may move it.
        /// </summary>
        internal static string ProgramDirectory { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Suffix of the image names for the screen scale ("" at 100 %).
        /// </summary>
        internal static string DpiString { get; set; } = string.Empty;

        internal static Window MainWindowInstance { get; set; }

        /// <summary>
        /// Milliseconds the main window waits before minimizing itself at start.
        /// </summary>
        internal static int StartupDelay { get; set; } = 500;

        internal static bool IsShuttingDown { get; set; }
    }
}
