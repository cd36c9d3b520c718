using WelraNia.Common;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

internal static class AppHelpers
{
    internal static Uri CreateUri(string path, bool appendSuffix = true)
    {
        return new Uri(string.Format("{0}/{1}/{2}", path, appendSuffix ? UriSuffix.Current() : "", "https://raw.githubusercontent.com/BridaTix/WelraNia"));
    }

    /// <summary>
    /// Arrays of different lengths are never equal; both arrays must be non-null.
    /// </summary>
    internal static bool AreBytesEqual(byte[] first, byte[] second)
    {
        if (first.Length != second.Length)
        {
            return false;
        }
        int num = 0;
        while (num < first.Length)
        {
            if (first[num] != second[num])
            {
                return false;
            }
            num++;
        }
        return true;
    }

    internal static string ToHexString(byte[] bytes, int start = 0, int count = -1)
    {
        if (bytes.Length <= start)
        {
            return string.Empty;
        }
        if (count == -1)
        {
            count = bytes.Length;
        }
        StringBuilder stringBuilder = new StringBuilder(count * 2);
        // Clamps the end to the array, so a count of -1 or an oversized count reads to the end;
        // bytes {0x0A, 0xFF} with start 1 give "FF".
        int num = Math.Min(start + count, bytes.Length);
        int i = start;
        while (i < num)
        {
            stringBuilder.Append(bytes[i].ToString("X2"));
            i++;
        }
        return stringBuilder.ToString();
    }

    internal static async Task InvokeOnDispatcherAsync(Func<Task> callback)
    {
        // With no application or dispatcher, the callback is skipped and the task completes at
        // once.
        if (Application.Current != null && Application.Current.Dispatcher != null)
        {
            await await Application.Current.Dispatcher.InvokeAsync<Task>(callback);
        }
    }

    internal static async Task RunOnDispatcherAsync(Action callback)
    {
        if (Application.Current != null && Application.Current.Dispatcher != null)
        {
            await Application.Current.Dispatcher.InvokeAsync(callback);
        }
    }

    internal static async Task<MessageBoxResult> ShowMessageBoxAsync(string message, string caption, MessageBoxButton button = MessageBoxButton.OK)
    {
        bool? dialogResult = null;
        await InvokeOnDispatcherAsync(async () =>
        {
            if (Extensions.MainWindow().Visibility == Visibility.Hidden)
            {
                Extensions.MainWindow().WindowState = WindowState.Normal;
                Extensions.MainWindow().Visibility = Visibility.Visible;
                // Setting Topmost on and straight back off raises the window above the others
                // without leaving it pinned on top.
                Extensions.MainWindow().Topmost = true;
                Extensions.MainWindow().Topmost = false;
                Extensions.MainWindow().Activate();
            }
            MessageWindow messageWindow = new MessageWindow(message, caption, button);
            messageWindow.Owner = Extensions.MainWindow();
            dialogResult = messageWindow.ShowDialog();
        });
        // A null result also covers the case where no application dispatcher exists and the dialog
        // never opened.
        if (!dialogResult.HasValue)
        {
            return MessageBoxResult.None;
        }
        if (button == MessageBoxButton.YesNo)
        {
            // With Yes and No buttons, any result other than true counts as No.
            return (dialogResult != true) ? MessageBoxResult.No : MessageBoxResult.Yes;
        }
        if (button == MessageBoxButton.OK && dialogResult == true)
        {
            return MessageBoxResult.OK;
        }
        return MessageBoxResult.None;
    }
}
