/*
 * Collects small helpers for building request URIs from constant pieces, rendering byte ranges as
 * text, comparing and hashing byte arrays, and running work on the WPF dispatcher.
 * ShowMessageAsync relies on InvokeOnDispatcherAsync to show a modal MessageWindow on the UI
 * thread. It then turns the nullable dialog result into a MessageBoxResult. Both dispatcher
 * helpers do nothing when there is no Application or Dispatcher.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using WelraNia.Common;

internal static class UtilityHelpers
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Uri BuildUri(string path, bool appendUserAgent = true)
    {
        // The optional user-agent piece sits between the path and the second base part, so passing
        // false drops it from the middle of the string rather than the end.
        return new Uri($"{Constant.AtomBaseUri1}{path}{(appendUserAgent ? Constant.AtomUserAgent : "")}{Constant.AtomBaseUri2}");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string DecodeBytes(byte[] bytes, int offset = 0, int count = -1)
    {
        // An offset at or past the end gives an empty string before any buffer is allocated.
        if (offset >= bytes.Length)
        {
            return string.Empty;
        }

        if (count == -1)
        {
            // A count of -1 means the rest of the array, and using the full length is harmless
            // because end is clamped below: for 4 bytes at offset 1, end = min(5, 4) = 4, so
            // indices 1 to 3 are formatted.
            count = bytes.Length;
        }

        StringBuilder builder = new StringBuilder(count * 2);
        int end = Math.Min(offset + count, bytes.Length);

        for (int index = offset; index < end; index++)
        {
            builder.AppendFormat(Constant.ByteFormat, bytes[index]);
        }

        return builder.ToString();
    }

    internal static async Task InvokeOnDispatcherAsync(Func<Task> work)
    {
        // Without an Application or Dispatcher the work is skipped and the returned Task completes
        // at once.
        if (Application.Current != null && Application.Current.Dispatcher != null)
        {
            // The outer await yields the Task that the work hands back, and the inner await waits
            // until that Task completes.
            await await Application.Current.Dispatcher.InvokeAsync(work);
        }
    }

    internal static async Task RunOnDispatcherAsync(Action work)
    {
        if (Application.Current != null && Application.Current.Dispatcher != null)
        {
            await Application.Current.Dispatcher.InvokeAsync(work);
        }
    }

    internal static bool ByteArraysEqual(byte[] first, byte[] second)
    {
        // Arrays of different length are unequal without any element scan; otherwise the loop
        // stops at the first mismatching byte.
        if (first.Length != second.Length)
        {
            return false;
        }

        for (int index = 0; index < first.Length; index++)
        {
            if (first[index] != second[index])
            {
                return false;
            }
        }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int ComputeHash(byte[] data)
    {
        int hash = Constant.HashSeed;

        for (int index = 0; index < data.Length; index++)
        {
            // Each byte is mixed in by XOR and then multiplied by the prime, and the int product
            // wraps on overflow unless the build uses checked arithmetic.
            hash = (hash ^ data[index]) * Constant.HashPrime;
        }

        // These shift-and-add and shift-and-xor steps further mix the final state across the bits
        // of the int before it is returned.
        hash += hash << Constant.HashFirstShift;
        hash ^= hash >> 7;
        hash += hash << 3;
        hash ^= hash >> Constant.HashLastShift;
        hash += hash << 5;
        return hash;
    }

    internal static async Task<MessageBoxResult> ShowMessageAsync(string message, string caption, MessageBoxButton button = MessageBoxButton.OK)
    {
        // Stays null if the dispatcher is unavailable and the lambda never runs, which maps to
        // None below.
        bool? result = null;

        await InvokeOnDispatcherAsync(async () =>
        {
            Window mainWindow = Application.Current.MainWindow;

            if (mainWindow.Visibility == Visibility.Hidden)
            {
                mainWindow.Show();
                mainWindow.WindowState = WindowState.Normal;
                mainWindow.Visibility = Visibility.Visible;
                // Turning Topmost on and then off brings the restored window to the front without
                // leaving it pinned above other windows.
                mainWindow.Topmost = true;
                mainWindow.Topmost = false;
            }

            MessageWindow dialog = new MessageWindow(message, caption, button);
            // Making the main window the owner ties the dialog to it, and ShowDialog blocks until
            // the dialog closes.
            dialog.Owner = mainWindow;
            result = dialog.ShowDialog();
        });

        if (!result.HasValue)
        {
            return MessageBoxResult.None;
        }

        // OK reports OK only for a true result, YesNo maps true to Yes and false to No, and any
        // other button choice falls through to None.
        if (button == MessageBoxButton.OK)
        {
            if (result == true)
            {
                return MessageBoxResult.OK;
            }

            return MessageBoxResult.None;
        }

        if (button == MessageBoxButton.YesNo)
        {
            if (result == true)
            {
                return MessageBoxResult.Yes;
            }

            if (result == false)
            {
                return MessageBoxResult.No;
            }
        }

        return MessageBoxResult.None;
    }
}
