/*
 * Static helpers shared across the app: building a component Uri from configured prefix, extension
 * and suffix, hex-encoding, comparing and hashing byte arrays, and running work on the WPF
 * dispatcher. ShowMessageBoxAsync builds on RunTaskAsync to open a modal MessageWindow on the UI
 * thread and map its nullable dialog result to a MessageBoxResult.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using WelraNia.Common;

/// <summary>
/// 汎用的な処理を行う関数群
/// </summary>
internal static class SharedHelpers
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Uri BuildUri(string path, bool appendExtension = true)
    {
        // With appendExtension false, an empty string replaces the extension, so the result is
        // prefix + path + suffix.
        return new Uri(string.Concat(ComponentUtils.UriPrefix, path, appendExtension ? ComponentUtils.UriExtension : "", ComponentUtils.UriSuffix));
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string BytesToString(byte[] bytes, int offset = 0, int count = -1)
    {
        StringBuilder sb;
        if (offset >= bytes.Length) return string.Empty;
        // -1 means "to the end": count becomes the full length and the Math.Min below clamps it.
        // For example, with 4 bytes and offset 1, bytes 1 to 3 are emitted, giving six hex
        // characters.
        count = count == -1 ? bytes.Length : count;
        sb = new StringBuilder(count * 2);
        int end = Math.Min(offset + count, bytes.Length);
        while (offset < end)
        {
            sb.Append(bytes[offset].ToString("x2"));
            offset++;
        }
        return sb.ToString();
    }


    internal static async Task RunTaskAsync(Func<Task> callback)
    {
        if (Application.Current?.Dispatcher == null) return;
        // InvokeAsync returns a DispatcherOperation wrapping the callback's Task. The outer await
        // gets that Task, and the inner await waits for the callback itself to finish. Without a
        // dispatcher, nothing runs.
        await await Application.Current.Dispatcher.InvokeAsync(callback);
    }

    internal static async Task RunActionAsync(Action action)
    {
        if (Application.Current?.Dispatcher == null) return;
        await Application.Current.Dispatcher.BeginInvoke(action);
    }

    internal static bool BytesEqual(byte[] ba1, byte[] ba2)
    {
        if (ba1.Length != ba2.Length) return false;
        for (int i = 0; i < ba1.Length; i++)
        {
            if (ba1[i] != ba2[i]) return false;
        }
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int ComputeHash(byte[] bytes)
    {
        int hash = HashParameters.OffsetBasis;
        for (int j = 0; j < bytes.Length; j++)
        {
            // Each byte is XORed in and then multiplied. The shifts after the loop mix the high
            // and low bits of the final value.
            hash = (hash ^ bytes[j]) * HashParameters.Prime;
        }
        hash += hash << HashParameters.FirstShift;
        hash ^= hash >> 7;
        hash += hash << 3;
        hash ^= hash >> HashParameters.SecondShift;
        hash += hash << 5;
        return hash;
    }

    internal static async Task<MessageBoxResult> ShowMessageBoxAsync(
        string message, string caption, MessageBoxButton button = MessageBoxButton.OK)
    {
        bool? dialogResult = null;
        await RunTaskAsync(async () =>
        {
            MessageWindow window;
            if (Application.Current.MainWindow.Visibility == Visibility.Hidden)
            {
                Application.Current.MainWindow.Visibility = Visibility.Visible;
                Application.Current.MainWindow.WindowState = WindowState.Normal;
                Application.Current.MainWindow.Activate();
                // Toggling Topmost raises the restored window to the front without leaving it
                // pinned above other windows.
                Application.Current.MainWindow.Topmost = true;
                Application.Current.MainWindow.Topmost = false;
            }
            window = new MessageWindow(message, caption, button);
            window.Owner = Application.Current.MainWindow;
            dialogResult = window.ShowDialog();
        });
        // Stays null if no dispatcher existed or the dialog closed without a result, and both
        // cases give None.
        if (!dialogResult.HasValue)
        {
            return MessageBoxResult.None;
        }
        if (button == MessageBoxButton.OK)
        {
            return dialogResult == true ? MessageBoxResult.OK : MessageBoxResult.None;
        }
        if (button == MessageBoxButton.YesNo)
        {
            if (dialogResult == true) return MessageBoxResult.Yes;
            if (dialogResult == false) return MessageBoxResult.No;
        }
        // Button sets other than OK and YesNo map to None.
        return MessageBoxResult.None;
    }
}
