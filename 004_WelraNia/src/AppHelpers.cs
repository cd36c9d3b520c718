/*
 * Helpers for the WPF app that format, compare and hash byte arrays and move work onto the UI
 * dispatcher. ShowAsync uses RunAsync to show a modal MessageWindow over the main window from any
 * thread, then turns its bool? result into a MessageBoxResult.
 */
using WelraNia.Common;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

internal static class AppHelpers
{
    internal static string ToString(byte[] b, int o = 0, int c = -1)
    {
        if (o >= b.Length)
            return String.Empty;

        // -1 means "to the end", and the loop bound clamps o + c to the array, so {1,2,3} with o =
        // 1 gives "2 3 ".
        if (c == -1)
            c = b.Length;

        StringBuilder sb = new StringBuilder(c * 2);
        for (int i = o, e = Math.Min(o + c, b.Length); i < e; i++)
            sb.AppendFormat("{0} ", b[i]);
        return sb.ToString();
    }

    internal static async Task RunAsync(Func<Task> function)
    {
        // InvokeAsync returns an operation wrapping the function's Task, and the double await also
        // waits for that inner Task. With no application or dispatcher, nothing runs.
        if (Application.Current != null && Application.Current.Dispatcher != null)
            await await Application.Current.Dispatcher.InvokeAsync(function);
    }

    internal static async Task RunAsync(Action function)
    {
        if (Application.Current != null && Application.Current.Dispatcher != null)
            await Application.Current.Dispatcher.InvokeAsync(function);
    }

    internal static bool Comparsion(byte[] a, byte[] b)
    {
        if (a.Length != b.Length)
            return false;
        for (int i = 0; i < a.Length; i++)
            if (a[i] != b[i])
                return false;
        return true;
    }

    internal static int GetHashCode(byte[] b)
    {
        // In the default unchecked context the int arithmetic wraps, and >> keeps the sign. An
        // empty array returns 93295 * 33 = 3078735, and equal contents hash equally.
        int h = 93295;
        for (int i = 0; i < b.Length; i++)
        {
            h = (h ^ b[i]) * 0x5bd1e995;
            h ^= h >> 24;
            h += (h << 3) + (h << 7) + (h << 8) + (h * 0x5bd1e995);
            h ^= h >> 5;
            h += h << 3;
            h += h << 5;
        }
        h += h << 5;
        return h;
    }

    internal async static Task<MessageBoxResult> ShowAsync(string message, string title, MessageBoxButton button = MessageBoxButton.OK)
    {
        bool? dialogResult = null;
        await RunAsync(async () =>
        {
            if (Application.Current.MainWindow.Visibility == Visibility.Hidden)
            {
                Application.Current.MainWindow.Visibility = Visibility.Visible;
                Application.Current.MainWindow.WindowState = WindowState.Normal;
                Application.Current.MainWindow.Activate();
                // Toggling Topmost brings the restored window to the front without leaving it
                // pinned.
                Application.Current.MainWindow.Topmost = true;
                Application.Current.MainWindow.Topmost = false;
            }
            MessageWindow window = new MessageWindow(message, title, button);
            window.Owner = Application.Current.MainWindow;
            dialogResult = window.ShowDialog();
        });

        // Null means the dialog never ran, so the result is None.
        if (!dialogResult.HasValue)
            return MessageBoxResult.None;

        if (button == MessageBoxButton.OK)
            return dialogResult == true ? MessageBoxResult.OK : MessageBoxResult.None;

        if (button == MessageBoxButton.YesNo)
        {
            if (dialogResult == true)
                return MessageBoxResult.Yes;
            if (dialogResult == false)
                return MessageBoxResult.No;
        }
        // Any button set other than OK or YesNo ends here.
        return MessageBoxResult.None;
    }
}
