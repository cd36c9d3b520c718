/*
 * Shared helpers for the WPF app: building resource URIs with a language postfix, hex-encoding
 * byte ranges, comparing and hashing byte arrays, and running work on the application dispatcher.
 * ShowMessageAsync uses InvokeFuncAsync to open a modal MessageWindow on the UI thread, then maps
 * the dialog's nullable result to a MessageBoxResult.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using WelraNia;
using WelraNia.Common;

internal static class Helpers
{
    /// <summary>
    /// FNV-1a 32-bit offset basis and prime, cast to int so the multiply in ComputeHash wraps
    /// instead of overflowing.
    /// </summary>
    private const int HashOffsetBasis = unchecked((int)2166136261);
    private const int HashPrime = 16777619;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Uri GetUri(string name, bool addPostfix = true)
    {
        // When addPostfix is true, LanguageResource.Postfix is appended to name before the Uri is
        // built.
        return new Uri(string.Concat("", name, addPostfix ? LanguageResource.Postfix : "", ""));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetString(byte[] bytes, int startIndex = 0, int length = -1)
    {
        if (startIndex >= bytes.Length)
            return string.Empty;
        // A length of -1 means the whole array; the Min below clamps the end, so bytes {0x0A,
        // 0xFF} read from index 1 give "ff".
        if (length == -1)
            length = bytes.Length;

        var sb = new StringBuilder(length * 2);

        var end = Math.Min(startIndex + length, bytes.Length) - 1;

        for (int i = startIndex; i <= end; i++)
            sb.AppendFormat("{0:x2}", bytes[i]);

        return sb.ToString();
    }

    internal static async Task InvokeFuncAsync(Func<Task> work)
    {
        if (Application.Current != null && Application.Current.Dispatcher != null)
            await await Application.Current.Dispatcher.InvokeAsync(work);
    }

    internal static async Task InvokeActionAsync(Action work)
    {
        if (Application.Current != null && Application.Current.Dispatcher != null)
            await Application.Current.Dispatcher.InvokeAsync(work);
    }

    internal static bool ArraysEqual(byte[] first, byte[] second)
    {
        if (first.Length != second.Length)
            return false;

        for (int i = 0; i < first.Length; i++)
        {
            if (first[i] != second[i])
                return false;
        }
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int ComputeHash(byte[] bytes)
    {
        unchecked
        {
            int hash = HashOffsetBasis;
            for (int i = 0; i < bytes.Length; i++)
                hash = (hash ^ bytes[i]) * HashPrime;

            // Extra shift-add and XOR rounds spread the final bits further.
            hash += hash << 13;
            hash ^= hash >> 7;
            hash += hash << 3;
            hash ^= hash >> 17;
            hash += hash << 5;
            return hash;
        }
    }

    internal static async Task<MessageBoxResult> ShowMessageAsync(string text, string caption, MessageBoxButton messageBoxButton = MessageBoxButton.OK)
    {
        // Stays null if no dispatcher ran the dialog, which produces None below.
        bool? confirmed = null;

        await InvokeFuncAsync(async () =>
        {
            // A hidden owner window is shown and briefly made topmost so it comes to the front
            // before the dialog is attached to it.
            if (MessageWindow.ActivatingInstance.Visibility == Visibility.Hidden)
            {
                MessageWindow.ActivatingInstance.Visibility = Visibility.Visible;
                MessageWindow.ActivatingInstance.Topmost = true;
                MessageWindow.ActivatingInstance.Activate();
                MessageWindow.ActivatingInstance.WindowState = WindowState.Normal;
                MessageWindow.ActivatingInstance.Topmost = false;
            }

            var messageWindow = new MessageWindow(text, caption, messageBoxButton);
            messageWindow.Owner = MessageWindow.ActivatingInstance;
            confirmed = messageWindow.ShowDialog();
        });

        if (!confirmed.HasValue)
            return MessageBoxResult.None;

        // YesNo maps true and false to Yes and No. OK maps only true to OK. Any other button set
        // returns None.
        switch (messageBoxButton)
        {
            case MessageBoxButton.YesNo:
                return confirmed == true ? MessageBoxResult.Yes : MessageBoxResult.No;
            case MessageBoxButton.OK:
                return confirmed == true ? MessageBoxResult.OK : MessageBoxResult.None;
            default:
                return MessageBoxResult.None;
        }
    }
}
