using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Runtime.CompilerServices;
using WelraNia;
using WelraNia.Common;
internal static class SharedHelpers
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Uri CreateUri(string path, bool appendSuffix = true)
    {
        return new Uri(string.Concat(Module1.py<string>(-124128620), path, appendSuffix ? h.bx.ayq() : "", Module1.qe<string>(2028167563)));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string BytesToString(byte[] bytes, int offset = 0, int count = -1)
    {
        // A negative offset still reaches the indexer and throws.
        if (offset >= bytes.Length)
        {
            return string.Empty;
        }
        // A count of -1 means the whole array.
        if (count == -1)
        {
            count = bytes.Length;
        }
        var builder = new StringBuilder(count * 2);
        int end = Math.Min(offset + count, bytes.Length);
        for (int i = offset; i < end; i++)
        {
            builder.AppendFormat(Module1.qe<string>(388317893), bytes[i]);
        }
        return builder.ToString();
    }
    internal static async Task InvokeOnDispatcherAsync(Func<Task> callback)
    {
        // With no main window or dispatcher the callback is dropped and the task still completes.
        if (MainWindow.Instance != null && MainWindow.Instance.Dispatcher != null)
        {
            await await MainWindow.Instance.Dispatcher.InvokeAsync(callback);
        }
    }
    internal static async Task InvokeActionAsync(Action callback)
    {
        if (MainWindow.Instance != null && MainWindow.Instance.Dispatcher != null)
        {
            await MainWindow.Instance.Dispatcher.InvokeAsync(callback);
        }
    }
    internal static bool BytesEqual(byte[] first, byte[] second)
    {
        // Null arrays throw before any comparison.
        if (first.Length != second.Length)
        {
            return false;
        }
        for (int i = 0; i < first.Length; i++)
        {
            if (first[i] != second[i])
            {
                return false;
            }
        }
        return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int ComputeHash(byte[] bytes)
    {
        int hash = Module1.qm<int>(-1029475444);
        for (int i = 0; i < bytes.Length; i++)
        {
            // Int arithmetic here wraps on overflow unless checked arithmetic is enabled.
            hash = (hash ^ bytes[i]) * Module1.qe<int>(-1953416383);
        }
        hash += hash << Module1.qm<int>(-102299602);
        // Right shift on int is arithmetic, so a negative hash fills with ones.
        hash ^= hash >> 7;
        hash += hash << 3;
        hash ^= hash >> Module1.qk<int>(-16162065);
        hash += hash << 5;
        return hash;
    }
    internal static async Task<MessageBoxResult> ShowMessageAsync(string message, string caption, MessageBoxButton button = MessageBoxButton.OK)
    {
        bool? dialogResult = null;
        // Awaiting completes when the callback's task finishes, so ShowDialog has returned before
        // dialogResult is read.
        await InvokeOnDispatcherAsync(async () =>
        {
            if (MainWindow.Instance.Visibility == Visibility.Hidden)
            {
                MainWindow.Instance.Visibility = Visibility.Visible;
                // Raising Topmost and then clearing it brings the window to the front without
                // leaving it pinned above other applications.
                MainWindow.Instance.Topmost = true;
                MainWindow.Instance.Topmost = false;
                MainWindow.Instance.Activate();
                MainWindow.Instance.WindowState = WindowState.Normal;
            }
            var messageWindow = new MessageWindow(message, caption, button);
            messageWindow.Owner = MainWindow.Instance;
            dialogResult = messageWindow.ShowDialog();
        });
        // Null here also covers a missing main window or dispatcher, where the dialog is never
        // shown.
        if (!dialogResult.HasValue)
        {
            return MessageBoxResult.None;
        }
        if (button == MessageBoxButton.YesNo)
        {
            if (dialogResult == true)
            {
                return MessageBoxResult.Yes;
            }
            if (dialogResult == false)
            {
                return MessageBoxResult.No;
            }
            return MessageBoxResult.None;
        }
        if (button == MessageBoxButton.OK)
        {
            if (dialogResult == true)
            {
                return MessageBoxResult.OK;
            }
            return MessageBoxResult.None;
        }
        return MessageBoxResult.None;
    }
}
