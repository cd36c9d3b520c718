/*
 * Static helpers for a WPF app that build a Uri with an optional tick suffix, format byte ranges,
 * compare and hash byte arrays, run work on the application dispatcher, and show a modal
 * MessageWindow. ShowMessageAsync uses RunOnDispatcherAsync to show its dialog, then maps the
 * dialog's bool? result to a MessageBoxResult.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using WelraNia.Common;

internal static class AppHelpers
{
    private const int HashSeed = 0;
    private const int HashPrime = 1;
    private const int HashShiftLeft = 0;
    private const int HashShiftRight = 0;

    internal static Uri CreateUri(string path, bool appendTimestamp = true)
    {
        // Ticks are formatted with the invariant culture so the suffix has no culture-specific
        // characters.
        return new Uri(string.Concat("", path, appendTimestamp ? DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture) : "", ""));
    }

    internal static string BytesToString(byte[] bytes, int offset = 0, int count = -1)
    {
        // An offset at or past the end gives an empty string; a negative offset is not checked.
        if (offset >= bytes.Length)
            return string.Empty;

        if (count == -1)
            count = bytes.Length;

        var builder = new StringBuilder(count * 2);
        int end = Math.Min(offset + count, bytes.Length);
        for (int i = offset; i < end; i++)
            builder.AppendFormat("", bytes[i]);

        return builder.ToString();
    }

    internal static async Task RunOnDispatcherAsync(Func<Task> callback)
    {
        if (Application.Current != null && Application.Current.Dispatcher != null)
            await await Application.Current.Dispatcher.InvokeAsync(callback);
    }

    internal static async Task RunAsync(Action callback)
    {
        if (Application.Current != null && Application.Current.Dispatcher != null)
            await Application.Current.Dispatcher.InvokeAsync(callback);
    }

    internal static bool ArraysEqual(byte[] first, byte[] second)
    {
        // A length mismatch returns early. Otherwise the loop stops at the first differing byte.
        if (first.Length != second.Length)
            return false;

        for (int i = 0; i < first.Length; i++)
        {
            if (first[i] != second[i])
                return false;
        }

        return true;
    }

    internal static int ComputeHash(byte[] data)
    {
        int hash = HashSeed;
        for (int i = 0; i < data.Length; i++)
        {
            hash = (hash ^ data[i]) * HashPrime;
            hash += hash << HashShiftLeft;
            hash ^= hash >> 7;
        }

        hash += hash << 3;
        hash ^= hash >> HashShiftRight;
        hash += hash << 5;
        return hash;
    }

    internal static async Task<MessageBoxResult> ShowMessageAsync(string message, string caption, MessageBoxButton button = MessageBoxButton.OK)
    {
        bool? dialogResult = null;

        await RunOnDispatcherAsync(async () =>
        {
            var mainWindow = Application.Current.MainWindow;
            if (mainWindow.Visibility == Visibility.Hidden)
            {
                mainWindow.Visibility = Visibility.Visible;
                mainWindow.WindowState = WindowState.Normal;
                mainWindow.Activate();
                // Setting Topmost and then clearing it brings the window to the front without
                // pinning it there.
                mainWindow.Topmost = true;
                mainWindow.Topmost = false;
            }

            var window = new MessageWindow(message, caption, button);
            window.Owner = mainWindow;
            dialogResult = window.ShowDialog();
        });

        // The result is null if the dialog never ran because there was no dispatcher, or if
        // ShowDialog returned null.
        if (!dialogResult.HasValue)
            return MessageBoxResult.None;

        // For YesNo, true maps to Yes and false maps to No. For OK, only true maps to OK. Any
        // other button kind gives None.
        if (button == MessageBoxButton.YesNo)
        {
            if (dialogResult == true)
                return MessageBoxResult.Yes;
            if (dialogResult == false)
                return MessageBoxResult.No;
            return MessageBoxResult.None;
        }

        if (button == MessageBoxButton.OK)
            return dialogResult == true ? MessageBoxResult.OK : MessageBoxResult.None;

        return MessageBoxResult.None;
    }
}
