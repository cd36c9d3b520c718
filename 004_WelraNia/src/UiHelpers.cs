/*
 * Static helpers for the WPF client: building a Uri with an optional text substitution, turning
 * bytes into lowercase hex, comparing and hashing byte arrays, and running work on the application
 * dispatcher. ShowMessageBoxAsync ties the dispatcher helpers together. It fills a
 * MessageBoxContext, runs that context's ShowMessageWindowAsync on the UI thread through
 * RunTaskAsync, then maps the dialog's nullable bool onto a MessageBoxResult. The context object
 * is the only state shared between the caller and the UI-thread code.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Threading.Tasks;
using System.Windows.Threading;
using WelraNia.Application;
using WelraNia.Common;
using WelraNia.Services.ModelSharing;
using WelraNia.Services.Updates;
using WelraNia.Utilities;

internal static class UiHelpers
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Uri CreateResourceUri(string url, bool mockHttpsProtocol = true)
    {
        // When mockHttpsProtocol is true, each occurrence of the first BackendClient-produced
        // string in url is replaced with the second before the Uri is built; otherwise url is used
        // unchanged.
        return new Uri(mockHttpsProtocol ? url.Replace(BackendClient._VcF1TalM5mdTYn2gRsfqSC2NRWX3(String.Intern("mGtRF+SP7kedEdxAfA2SzAP18eOQfzJ5wBrIJJbNJtk")), BackendClient._VOL5bjax8mOFjzHuyzM0RKA701I0(String.Intern("ZO66J+IZJ0miDHVB1SfwrmYNZShaBJ5PAaL5qU0e9zM"))) : url);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string DecodeBytes(byte[] value, int startIndex = 0, int length = -1)
    {
        // A start at or past the end yields an empty string rather than throwing; for example, a
        // 2-byte array with startIndex 2 gives an empty result.
        if (startIndex >= value.Length) return String.Empty;
        // -1 means "to the end", and the loop's count clamps startIndex + length to the array
        // size, so {0x0A, 0xFF} with startIndex 1 gives "ff".
        if (length == -1) length = value.Length;

        var sb = new StringBuilder(length * 2);
        for (int i = startIndex, count = Math.Min(startIndex + length, value.Length); i < count; i++)
        {
            sb.AppendFormat(String.Intern("{0:x2}"), value[i]);
        }
        return sb.ToString();
    }

    internal static async Task RunTaskAsync(Func<Task> action)
    {
        if (Application.Current != null && Application.Current.Dispatcher != null)
        {
            // InvokeAsync with a Func<Task> returns an operation that wraps the Task, so the first
            // await yields the inner Task and the second waits for it to finish. Without an
            // Application or dispatcher nothing runs and the method completes at once.
            await await Application.Current.Dispatcher.InvokeAsync(action);
        }
    }

    internal static async Task RunActionAsync(Action action)
    {
        if (Application.Current != null && Application.Current.Dispatcher != null)
        {
            await Application.Current.Dispatcher.InvokeAsync(action);
        }
    }

    /// <summary>
    /// Both arrays must be non-null; differing lengths return false before any element is read.
    /// </summary>
    internal static bool BytesEqual(byte[] array1, byte[] array2)
    {
        if (array1.Length != array2.Length)
            return false;

        for (int i = 0; i < array1.Length; i++)
        {
            if (array1[i] != array2[i]) return false;
        }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int ComputeHash(byte[] key)
    {
        int hash = -45659119;

        for (var i = 0; i < key.Length; i++)
        {
            // Each byte is XORed in and multiplied, then the shift steps spread its bits through
            // the whole value, so results can be negative. An empty key returns the seed
            // unchanged.
            hash = (hash ^ key[i]) * 0x1000193;
            hash += hash << 7;
            hash ^= hash >> 7;
            hash += hash << 3;
            hash ^= hash >> 6;
            hash += hash << 5;
        }

        return hash;
    }

    internal static async Task<MessageBoxResult> ShowMessageBoxAsync(string message, string caption, MessageBoxButton button = MessageBoxButton.OK)
    {
        var messageBoxContext = new MessageBoxContext();
        messageBoxContext.Message = message;
        messageBoxContext.Caption = caption;
        messageBoxContext.Buttons = button;
        messageBoxContext.Result = null;

        await RunTaskAsync(messageBoxContext.ShowMessageWindowAsync);

        // A null Result, as when RunTaskAsync found no dispatcher and the dialog never ran, maps
        // to None.
        if (!messageBoxContext.Result.HasValue)
            return MessageBoxResult.None;

        // With OK buttons only true counts as OK; false becomes None.
        if (messageBoxContext.Buttons == MessageBoxButton.OK)
        {
            if (messageBoxContext.Result == true)
                return MessageBoxResult.OK;
            return MessageBoxResult.None;
        }

        if (messageBoxContext.Buttons == MessageBoxButton.YesNo)
        {
            if (messageBoxContext.Result == true)
                return MessageBoxResult.Yes;
            if (messageBoxContext.Result == false)
                return MessageBoxResult.No;
            return MessageBoxResult.None;
        }

        // Other button sets, such as OKCancel or YesNoCancel, fall through to None whatever Result
        // holds.
        return MessageBoxResult.None;
    }

    private sealed class MessageBoxContext
    {
        public string Message;

        public string Caption;

        public MessageBoxButton Buttons;

        public bool? Result;

        internal async Task ShowMessageWindowAsync()
        {
            // When the owner window is Hidden, it is shown, set to Normal state and made visible,
            // and TrackListTransform receives true. In any other visibility it receives false.
            if (Project.MemberApp().FindAddedWindow()
                .Visibility == Visibility.Hidden)
            {
                ResourceDisposer
                    .Show(Project.MemberApp().FindAddedWindow());
                Project.MemberApp().FindAddedWindow()
                    .WindowState = WindowState.Normal;
                Project.MemberApp().FindAddedWindow()
                    .Visibility = Visibility.Visible;
                Project.MemberMakeTemp()
                    .TrackListTransform(Project.MemberApp().FindAddedWindow(), true);
            }
            else
            {
                Project.MemberMakeTemp()
                    .TrackListTransform(Project.MemberApp().FindAddedWindow(), false);
            }

            MessageWindow messageWindow = new MessageWindow(Message, Caption, Buttons);
            // Setting Owner ties the modal dialog to that window; ShowDialog blocks until the
            // dialog closes, and its bool? goes into Result for the caller.
            messageWindow.Owner = Project.MemberApp().FindAddedWindow();
            Result = messageWindow.ShowDialog();
        }
    }
}
