/*
 * Helpers that build a Uri from a format template, render bytes as uppercase hex, compare and hash
 * byte arrays, and marshal work onto the WPF application dispatcher. ShowMessageBoxAsync uses
 * RunTaskAsync to open a modal MessageWindow on the UI thread, then maps its nullable dialog
 * result to a MessageBoxResult.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using WelraNia;
using WelraNia.Common;

internal static class AppUtilities {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Uri CreateUri(string path, bool appendSuffix = true) {
        // When appendSuffix is false, an empty string fills the second placeholder.
        return new Uri(string.Format(Module1.rk<string>(-662450101), path, appendSuffix ? ContextMap.bv.bjo() : "", Module1.rg<string>(739881046)));
    }

    /// <summary>
    /// Writes each byte as two uppercase hex digits, so {0x0A, 0xFF} gives "0AFF". A count of -1
    /// means up to the end of the array, the range is clipped to the array, and an offset at or
    /// past the end yields an empty string.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string DecodeBytes(byte[] bytes, int offset = 0, int count = -1) {
        if (offset >= bytes.Length) {
            return string.Empty;
        }
        if (count == -1) {
            count = bytes.Length;
        }
        StringBuilder builder = new StringBuilder(count * 2);
        int end = Math.Min(offset + count, bytes.Length);
        for (int i = offset; i < end; i++) {
            builder.AppendFormat("{0:X2}", bytes[i]);
        }
        return builder.ToString();
    }

    internal static async Task RunTaskAsync(Func<Task> work) {
        if (Application.Current != null && Application.Current.Dispatcher != null) {
            // InvokeAsync returns an operation wrapping the Task that work produces, so the first
            // await yields that Task and the second waits for it to finish. Without an application
            // or dispatcher, work never runs.
            await await Application.Current.Dispatcher.InvokeAsync(work);
        }
    }

    internal static async Task RunActionAsync(Action work) {
        if (Application.Current != null && Application.Current.Dispatcher != null) {
            await Application.Current.Dispatcher.InvokeAsync(work);
        }
    }

    internal static bool ArraysEqual(byte[] first, byte[] second) {
        // Different lengths fail fast before any byte is compared.
        if (first.Length != second.Length) {
            return false;
        }
        for (int i = 0; i < first.Length; i++) {
            if (first[i] != second[i]) {
                return false;
            }
        }
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int ComputeHash(byte[] data) {
        // Folds each byte in with xor then multiply, then mixes the result with alternating
        // shift-add and shift-xor steps; overflow wraps in the default unchecked context.
        int hash = Module1.rs<int>(-375587310);
        for (int i = 0; i < data.Length; i++) {
            hash = (hash ^ data[i]) * Module1.ri<int>(-288355038);
        }
        hash += hash << Module1.ro<int>(-1861464214);
        hash ^= hash >> 7;
        hash += hash << 3;
        hash ^= hash >> Module1.rg<int>(-333888608);
        hash += hash << 5;
        return hash;
    }

    internal static async Task<MessageBoxResult> ShowMessageBoxAsync(string message, string caption, MessageBoxButton button = MessageBoxButton.OK) {
        bool? dialogResult = null;
        await RunTaskAsync(async () => {
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            // A hidden main window is restored to normal state and made visible before it becomes
            // the dialog's owner.
            if (mainWindow.Visibility == Visibility.Hidden) {
                mainWindow.WindowState = WindowState.Normal;
                mainWindow.ShowOverlay(false);
                mainWindow.SpeakNunc();
                mainWindow.Visibility = Visibility.Visible;
                mainWindow.ShowOverlay(true);
            }
            MessageWindow window = new MessageWindow(message, caption, button);
            window.Owner = mainWindow;
            dialogResult = window.ShowDialog();
        });
        // Stays null if RunTaskAsync skipped the work for lack of a dispatcher, which gives None.
        if (!dialogResult.HasValue) {
            return MessageBoxResult.None;
        }
        if (button == MessageBoxButton.OK) {
            return dialogResult == true ? MessageBoxResult.OK : MessageBoxResult.None;
        }
        // YesNo maps true to Yes and false to No; any other button set gives None.
        if (button == MessageBoxButton.YesNo) {
            if (dialogResult == true) {
                return MessageBoxResult.Yes;
            }
            if (dialogResult == false) {
                return MessageBoxResult.No;
            }
        }
        return MessageBoxResult.None;
    }
}
