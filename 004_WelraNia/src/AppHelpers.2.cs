/*
 * Helpers that build a Uri from a path, format and compare byte arrays, compute an integer hash,
 * and show a modal message window on the WPF dispatcher. ShowMessageBoxAsync fills a
 * MessageWindowContext, runs its ShowWindowAsync through InvokeTaskOnDispatcherAsync, then maps
 * the stored bool? result to a MessageBoxResult. When no Application or dispatcher exists, the
 * window is never shown, DialogResult stays null and the result is None.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using WelraNia.Common;

internal static class AppHelpers
{
    [MethodImpl(MethodImplOptions.NoInlining)] internal static Uri ResolveUri(string path, bool appendExtra = true)
    {
        // Joins a value from Module1.rc, the path, the result of Helpers.cc.bjs() (or an empty
        // string when appendExtra is false) and a value from Module1.re, then converts the text
        // through Converters.db.bsm.
        return (Uri)Converters.db.bsm(TextJoiner.cdq(Module1.rc<string>(400347126), path, appendExtra ? Helpers.cc.bjs() : "", Module1.re<string>(1391292948)));
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal static string BytesToString(byte[] data, int offset = 0, int count = -1)
    {
        // An offset at or past the end yields an empty string.
        if (offset >= data.Length)
            return string.Empty;
        // A count of -1 means all bytes from offset onward.
        if (count == -1)
            count = data.Length;
        // Clamps the range, so data of length 4 with offset 2 and count 5 gives end 4 and formats
        // indices 2 and 3.
        int end = Math.Min(offset + count, data.Length);
        StringBuilder builder = new StringBuilder(count * 2);
        for (int i = offset; i < end; i++)
            builder.AppendFormat(Module1.rc<string>(567881050), (object)data[i]);
        return builder.ToString();
    }

    /// <summary>
    /// Returns false at the first differing length or byte; otherwise every byte is compared.
    /// </summary>
    internal static bool BytesEqual(byte[] first, byte[] second)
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

    [MethodImpl(MethodImplOptions.NoInlining)] internal static int ComputeHash(byte[] data)
    {
        int hash = Module1.rm<int>(183309042);
        for (int i = 0; i < data.Length; i++)
            hash = (hash ^ data[i]) * Module1.qy<int>(-144116660);
        hash += hash << Module1.rg<int>(-1634892399);
        // The right shift on int is arithmetic, so negative hashes keep their sign bit.
        hash ^= hash >> 7;
        hash += hash << 3;
        hash ^= hash >> Module1.rm<int>(183309641);
        hash += hash << 5;
        return hash;
    }

    internal static async Task<MessageBoxResult> ShowMessageBoxAsync(string message, string caption, MessageBoxButton buttons = MessageBoxButton.OK)
    {
        MessageWindowContext context = new MessageWindowContext();
        context.Message = message;
        context.Caption = caption;
        context.Buttons = buttons;
        context.DialogResult = null;
        await InvokeTaskOnDispatcherAsync(new Func<Task>(context.ShowWindowAsync));

        if (context.Buttons == MessageBoxButton.OK)
            return context.DialogResult == true ? MessageBoxResult.OK : MessageBoxResult.None;

        if (context.Buttons == MessageBoxButton.YesNo)
        {
            if (!context.DialogResult.HasValue)
                return MessageBoxResult.None;
            if (context.DialogResult == true)
                return MessageBoxResult.Yes;
            if (context.DialogResult == false)
                return MessageBoxResult.No;
            return MessageBoxResult.None;
        }

        // Button sets other than OK and YesNo always give None.
        return MessageBoxResult.None;
    }

    internal static async Task InvokeTaskOnDispatcherAsync(Func<Task> work)
    {
        if (Application.Current == null || Application.Current.Dispatcher == null)
            return;
        // The outer await yields the Task returned by work, and the inner await waits until it
        // finishes.
        await await Application.Current.Dispatcher.InvokeAsync<Task>(work);
    }

    internal static async Task InvokeOnDispatcherAsync(Action work)
    {
        // Returns without running work when there is no application dispatcher.
        if (Application.Current == null || Application.Current.Dispatcher == null)
            return;
        await Application.Current.Dispatcher.InvokeAsync(work);
    }

    private sealed class MessageWindowContext
    {
        public string Message;
        public string Caption;
        public MessageBoxButton Buttons;
        public bool? DialogResult;

        internal async Task ShowWindowAsync()
        {
            Window owner = Application.Current.MainWindow;
            // Shows the hidden main window and toggles Topmost to bring it to the front before
            // owning the dialog.
            if (owner.Visibility == Visibility.Hidden)
            {
                owner.Visibility = Visibility.Visible;
                owner.Topmost = true;
                owner.WindowState = WindowState.Normal;
                owner.Activate();
                owner.Topmost = false;
            }

            MessageWindow window = new MessageWindow(Message, Caption, Buttons);
            window.Owner = owner;
            // ShowDialog blocks until the window closes; the caller reads DialogResult after its
            // await.
            DialogResult = window.ShowDialog();
        }
    }
}
