using System;

namespace WelraNia.Modules.Constants
{
    /// <summary>
    /// Folder of the settings file: the program folder chosen by the install step, which the start
    /// sets before the settings are loaded.
    /// </summary>
    internal static class Diectories
    {
        internal static string RootDirectory { get; set; } = AppDomain.CurrentDomain.BaseDirectory;
    }
}
