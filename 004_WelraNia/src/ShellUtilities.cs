/*
 * Static helpers for a WPF shell: building a URI with an optional suffix from UriSuffixProvider,
 * formatting, comparing and hashing byte arrays, running callbacks on the dispatcher thread, and
 * showing a modal message window. ShowMessageAsync runs its dialog through RunFuncOnUiThreadAsync,
 * so with no current application or dispatcher it shows nothing and returns None.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using WelraNia.Common;

internal static partial class ShellUtilities
{
    internal static Uri BuildUri(string path, bool appendSuffix = true)
    {
        return new Uri(string.Concat("", path, appendSuffix ? UriSuffixProvider.GetSuffix() : "", ""));
    }

    internal static string BytesToString(byte[] bytes, int offset = 0, int count = -1)
    {
        if (offset >= bytes.Length) return string.Empty;

        // -1 means through the end: count becomes the full length and the Math.Min below clamps
        // it, so offset 4 on 10 bytes covers indexes 4 to 9.
        if (count == -1) count = bytes.Length;

        var builder = new StringBuilder(count * 2);
        var end = Math.Min(offset + count, bytes.Length);
        for (int i = offset; i < end; i++)
        {
            builder.AppendFormat("", bytes[i]);
        }

        return builder.ToString();
    }

    internal static async Task RunFuncOnUiThreadAsync(Func<Task> callback)
    {
        if (Application.Current == null || Application.Current.Dispatcher == null) return;

        // InvokeAsync returns an operation wrapping the callback's Task; the first await yields
        // that Task and the second waits until the async callback itself finishes.
        await await Application.Current.Dispatcher.InvokeAsync(callback);
    }

    internal static async Task RunActionOnUiThreadAsync(Action callback)
    {
        if (Application.Current == null || Application.Current.Dispatcher == null) return;

        await Application.Current.Dispatcher.InvokeAsync(callback);
    }

    internal static bool BytesEqual(byte[] first, byte[] second)
    {
        if (first.Length != second.Length) return false;

        for (int i = 0; i < first.Length; i++)
        {
            if (first[i] != second[i]) return false;
        }

        return true;
    }

    internal static int ComputeHash(byte[] bytes)
    {
        int hash = HashSeed;
        for (int i = 0; i < bytes.Length; i++)
        {
            // Each byte is xored in, then multiplied so it affects the whole word; the shifts
            // after the loop mix the final bits further.
            hash = (hash ^ bytes[i]) * HashPrime;
        }

        hash += hash << HashFirstShift;
        hash ^= hash >> 7;
        hash += hash << 3;
        hash ^= hash >> HashSecondShift;
        hash += hash << 5;
        return hash;
    }

    internal static async Task<MessageBoxResult> ShowMessageAsync(string message, string caption, MessageBoxButton button = MessageBoxButton.OK)
    {
        bool? dialogResult = null;

        await RunFuncOnUiThreadAsync(async () =>
        {
            if (SimWindowWrapper.Instance.Visibility == Visibility.Hidden)
            {
                SimWindowWrapper.Instance.Show();
                SimWindowWrapper.Instance.WindowState = WindowState.Normal;
                SimWindowWrapper.Instance.Visibility = Visibility.Visible;
                SimWindowWrapper.Instance.Topmost = true;
                // Setting Topmost on and then off raises the window to the front without leaving
                // it pinned above other windows.
                SimWindowWrapper.Instance.Topmost = false;
            }

            var window = new MessageWindow(message, caption, button);
            window.Owner = SimWindowWrapper.Instance;
            // ShowDialog blocks until the window closes; if the dispatcher check skipped this
            // callback, dialogResult stays null.
            dialogResult = window.ShowDialog();
        });

        MessageBoxResult result = MessageBoxResult.None;
        if (dialogResult.HasValue)
        {
            // Only OK and YesNo are mapped; any other button set returns None.
            switch (button)
            {
                case MessageBoxButton.OK:
                    result = dialogResult == true ? MessageBoxResult.OK : MessageBoxResult.None;
                    break;
                case MessageBoxButton.YesNo:
                    if (dialogResult == true) result = MessageBoxResult.Yes;
                    else if (dialogResult == false) result = MessageBoxResult.No;
                    break;
            }
        }
        else
            result = MessageBoxResult.None;

        return result;
    }
}
