/*
 * Helpers for building a Uri from fixed parts, formatting a byte range as text, comparing and
 * hashing byte arrays, and running work on the WPF dispatcher. ShowMessageAsync uses
 * RunOnDispatcherAsync to run a MessageBoxContext on the UI thread; the context carries the dialog
 * inputs in and the dialog result back out.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using WelraNia;
using WelraNia.Common;

internal static partial class SharedHelpers {
    /// <summary>
    /// Joins a fixed prefix, the path, c.cc.azd() when appendSuffix is true (otherwise nothing) and
    /// a fixed tail into one Uri string.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Uri ResolveUri(string path, bool appendSuffix = true) {
        return new Uri(string.Concat(Module1.pv<string>(1959123545), path, appendSuffix ? c.cc.azd() : "", Module1.pv<string>(1124833031)));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string DecodeBytes(byte[] bytes, int offset = 0, int count = -1) {
        if (offset >= bytes.Length) {
            return string.Empty;
        }

        // A count of -1 becomes the full array length, and Math.Min keeps end inside the array;
        // for example, 10 bytes with offset 4 gives end 10, so six bytes are formatted.
        if (count == -1) {
            count = bytes.Length;
        }

        int end = Math.Min(offset + count, bytes.Length);
        StringBuilder builder = new StringBuilder(count * 2);

        for (int index = offset; index < end; index++) {
            // Each byte from offset up to end is formatted with the same format string and
            // appended in order.
            builder.AppendFormat(Module1.qf<string>(-995957158), bytes[index]);
        }

        return builder.ToString();
    }

    /// <summary>
    /// Returns false at once if the lengths differ, otherwise at the first byte that differs.
    /// </summary>
    internal static bool BytesEqual(byte[] first, byte[] second) {
        if (first.Length != second.Length) {
            return false;
        }

        for (int index = 0; index < first.Length; index++) {
            if (first[index] != second[index]) {
                return false;
            }
        }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int ComputeHash(byte[] bytes) {
        // Starts from a fixed seed and folds in each byte with XOR and then a multiply, so byte
        // order changes the result. An empty array gets only the final mixing.
        int hash = Module1.qj<int>(167412392);

        for (int index = 0; index < bytes.Length; index++) {
            hash = (hash ^ bytes[index]) * Module1.qd<int>(-1941425207);
        }

        hash += hash << Module1.px<int>(197834791);
        hash ^= hash >> 7;
        hash += hash << 3;
        hash ^= hash >> Module1.qb<int>(309054449);
        hash += hash << 5;
        return hash;
    }

    internal static async Task RunActionOnDispatcherAsync(Action action) {
        // Without a running Application or Dispatcher, the action is skipped and the task
        // completes.
        if (Application.Current != null && Application.Current.Dispatcher != null) {
            await Application.Current.Dispatcher.InvokeAsync(action);
        }
    }

    internal static async Task RunOnDispatcherAsync(Func<Task> work) {
        if (Application.Current != null && Application.Current.Dispatcher != null) {
            // The outer await yields the Task that work returns, and the inner await waits for it,
            // so callers resume only after the async work finishes.
            await await Application.Current.Dispatcher.InvokeAsync(work);
        }
    }

    private sealed class MessageBoxContext {
        public string Message;

        public string Caption;

        public MessageBoxButton Buttons;

        public bool? DialogResult;

        internal async Task ShowDialogAsync() {
            Window mainWindow = Application.Current.MainWindow;

            // A hidden main window is restored first; setting Topmost true and then false brings
            // it forward without leaving it pinned on top.
            if (mainWindow.Visibility == Visibility.Hidden) {
                mainWindow.WindowState = WindowState.Normal;
                mainWindow.Visibility = Visibility.Visible;
                mainWindow.Topmost = true;
                mainWindow.Topmost = false;
                mainWindow.Activate();
            }

            MessageWindow window = new MessageWindow(Message, Caption, Buttons);
            // ShowDialog blocks until the owned window closes, and its result is stored for the
            // caller.
            window.Owner = mainWindow;
            DialogResult = window.ShowDialog();
        }
    }
}
