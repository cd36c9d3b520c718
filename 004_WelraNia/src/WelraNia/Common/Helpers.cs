/*
 * Shared helpers: pack URIs for DPI-specific images, hex formatting and comparison of byte arrays,
 * a 32-bit hash, running work on the UI dispatcher, and a modal message box. ShowMessage goes
 * through DispatcherInvoke, so a caller on any thread gets the dialog on the UI thread, and the
 * dialog's nullable result is mapped afterwards.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using System.Threading.Tasks;
namespace WelraNia.Common
{
    internal static class Helpers
    {
        /// <summary>
        /// With dpiScale true, App.DpiString is appended just before ".png"; with false the bare
        /// name is used.
        /// </summary>
        internal static Uri ResourceImageUri(string name, bool dpiScale = true)
            => new Uri($"pack://application:,,,/Resources/{name}{(dpiScale == true ? App.DpiString : string.Empty)}.png");
        /// <summary>
        /// Writes two uppercase hex digits per byte. A start past the end gives an empty string,
        /// and size -1 means "to the end": for 3 bytes with start 1, end = Math.Min(1 + 3, 3) = 3,
        /// so bytes 1 and 2 are written.
        /// </summary>
        internal static string ByteArrayToString(byte[] bytes, int start = 0, int size = -1)
        {
            if (start >= bytes.Length)
                return string.Empty;
            if (size == -1)
                size = bytes.Length;
            StringBuilder builder = new StringBuilder(size * 2);
            for (int i = start, end = Math.Min(start + size, bytes.Length); i < end; i++)
                builder.AppendFormat("{0:X2}", bytes[i]);
            return builder.ToString();
        }
        /// <summary>
        /// The first await yields the Task the delegate returned and the second waits for that Task
        /// to finish. With no application or dispatcher, nothing runs.
        /// </summary>
        internal static async Task DispatcherInvoke(Func<Task> act)
        {
            if (Application.Current is not null && Application.Current.Dispatcher is not null)
                await await Application.Current.Dispatcher.InvokeAsync(act);
        }
        internal static async Task DispatcherInvoke(Action act)
        {
            if (Application.Current is not null && Application.Current.Dispatcher is not null)
                await Application.Current.Dispatcher.InvokeAsync(act);
        }
        internal static bool ByteArrayEquals(byte[] a, byte[] b)
        {
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                    return false;
            }
            return true;
        }
        /// <summary>
        /// FNV-1a over the bytes (offset basis 2166136261, prime 16777619), with the multiply
        /// unchecked so it wraps instead of throwing; the shift-add and shift-xor steps after the
        /// loop mix the bits further.
        /// </summary>
        internal static int ComputeHash(byte[] data)
        {
            int hash = unchecked((int)2166136261);
            for (int i = 0; i < data.Length; ++i)
                hash = unchecked((hash ^ data[i]) * 16777619);
            hash += hash << 13;
            hash ^= hash >> 7;
            hash += hash << 3;
            hash ^= hash >> 17;
            hash += hash << 5;
            return hash;
        }
        internal static async Task<MessageBoxResult> ShowMessage(string title, string content, MessageBoxButton button = MessageBoxButton.OK)
        {
            bool? result = null;
            await DispatcherInvoke(async () =>
            {
                // A hidden main window is shown and restored first so the owned dialog is visible;
                // setting Topmost on and then off raises the window to the front without leaving
                // it topmost.
                if (App.MainWindowInstance.Visibility == Visibility.Hidden)
                {
                    App.MainWindowInstance.Show();
                    App.MainWindowInstance.WindowState = WindowState.Normal;
                    App.MainWindowInstance.Visibility = Visibility.Visible;
                    App.MainWindowInstance.Topmost = true;
                    App.MainWindowInstance.Topmost = false;
                }
                MessageWindow msg = new MessageWindow(title, content, button);
                msg.Owner = App.MainWindowInstance;
                result = msg.ShowDialog();
            });
            // A dialog closed without a result gives None. For OK, true maps to OK; for YesNo,
            // true and false map to Yes and No; any other button set gives None.
            if (result == null)
                return MessageBoxResult.None;
            switch (button)
            {
                case MessageBoxButton.OK:
                    if (result == true)
                        return MessageBoxResult.OK;
                    return MessageBoxResult.None;
                case MessageBoxButton.YesNo:
                    if (result == true)
                        return MessageBoxResult.Yes;
                    if (result == false)
                        return MessageBoxResult.No;
                    return MessageBoxResult.None;
                default:
                    return MessageBoxResult.None;
            }
        }
    }
}
