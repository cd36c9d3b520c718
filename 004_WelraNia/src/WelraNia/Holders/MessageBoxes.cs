using System.Threading.Tasks;
using System.Windows;
using WelraNia.Common;

/// <summary>
/// Proxy holder: message boxes.
/// </summary>
internal static partial class MessageBoxes
{
    /// <summary>
    /// Shows text under a title.
    /// </summary>
    internal static Task<MessageBoxResult> ShowMessage(string text, string title, MessageBoxButton button) => Helpers.ShowMessage(title, text, button);
}

// Firmware Update page.
internal static partial class MessageBoxes
{
    internal static readonly global::System.Func<string, string, MessageBoxButton, Task<MessageBoxResult>> ShowTitledMessage = Helpers.ShowMessage;
}

// Main window (core).
internal static partial class MessageBoxes
{
    internal static readonly global::System.Func<string, string, MessageBoxButton, Task<MessageBoxResult>> ShowAsync = Helpers.ShowMessage;
}
