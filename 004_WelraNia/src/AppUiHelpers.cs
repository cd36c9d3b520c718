/*
 * Shows modal messages on the WPF dispatcher thread, turns the dialog's nullable answer into a
 * MessageBoxResult, and supplies small byte and path helpers. ShowMessageAsync passes its dialog
 * work to RunAsyncFunc, which runs it on Application.Current's dispatcher and waits for it to
 * finish. It also relies on the class's mainWindow and endSplash fields. The byte helpers compare,
 * hash and hex-print arrays, and GetUri turns backslash paths into Uri objects.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using BitmapWithConductors;
using System.Linq;
using System.Net.Http;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Security.Cryptography;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using WelraNia;
using WelraNia.Common;
using WelraNia.Forms;
using System.Runtime.CompilerServices;

internal static partial class AppUiHelpers
{
    internal static async Task<MessageBoxResult> ShowMessageAsync(string message, string caption, MessageBoxButton button = MessageBoxButton.OK)
    {
        MessageBoxResult result = MessageBoxResult.None;
        bool? msgResult = null;

        // With no application dispatcher the delegate never runs, so no dialog appears, and the
        // result is OK for OK, No for YesNo, and Cancel for OKCancel or YesNoCancel.
        await RunAsyncFunc(async () =>
        {
            // If the main window is hidden, endSplash is set and the window is shown before the
            // dialog opens, and InitForm then links the dialog to mainWindow.
            if (mainWindow.Visibility == Visibility.Hidden)
            {
                endSplash = true;

                mainWindow.WindowState = WindowState.Normal;
                mainWindow.Visibility = Visibility.Visible;
                MainWindow.showMainWindows(mainWindow, true);
                MainWindow.showMainWindows(mainWindow, false);
            }

            MessageWindow msgForm = new MessageWindow(message, caption, button);

            InitForm(msgForm, mainWindow);

            // ShowDialog blocks inside the dispatcher delegate until the window closes, so
            // msgResult is set before the mapping below reads it.
            msgResult = msgForm.ShowDialog();
        });

        // YesNo reads the dialog's answer: true gives Yes, while false or null gives No.
        // OKCancel and YesNoCancel give OK or Yes for true and Cancel otherwise; OK reports OK.
        if (button == MessageBoxButton.YesNo)
        {
            if (msgResult.GetValueOrDefault())
                result = MessageBoxResult.Yes;
            else
                result = MessageBoxResult.No;
        }
        else if (button == MessageBoxButton.OKCancel || button == MessageBoxButton.YesNoCancel)
        {
            if (msgResult.GetValueOrDefault())
                result = button == MessageBoxButton.OKCancel ? MessageBoxResult.OK : MessageBoxResult.Yes;
            else
                result = MessageBoxResult.Cancel;
        }
        else
        {
            result = MessageBoxResult.OK;
        }

        return result;
    }
    internal static async Task RunAsyncAction(Action action)
    {
        // Without a running Application or dispatcher the action is skipped, and the returned Task
        // completes at once.
        if (Application.Current?.Dispatcher == null)
            return;

        await Application.Current.Dispatcher.InvokeAsync(action);
    }
    internal static async Task RunAsyncFunc(Func<Task> action)
    {
        if (Application.Current?.Dispatcher == null)
            return;

        // The outer await yields the Task that the delegate returns, and the inner await waits
        // until that Task completes.
        await await Application.Current.Dispatcher.InvokeAsync(action);
    }
    internal static bool BytesEqual(byte[] a, byte[] b)
    {
        // Both arrays must be non-null because Length is read on each, and equal-length arrays are
        // compared byte by byte up to the first difference.
        if (a.Length != b.Length)
            return false;
        for (int i = 0; i < a.Length; i++)
        {
            if (a[i] != b[i])
                return false;
        }

        return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int ComputeHash(byte[] array)
    {
        unchecked
        {
            // Each byte is folded in with the FNV-1a offset basis and prime, and the shifts after
            // the loop spread the bits further. The unchecked block lets the multiplications wrap
            // and lets 2166136261 be cast to int.
            const int p = 16777619;
            int hash = (int)2166136261;

            for (int i = 0; i < array.Length; i++)
                hash = (hash ^ array[i]) * p;

            hash += hash << 13;
            hash ^= hash >> 7;
            hash += hash << 3;
            hash ^= hash >> 17;
            hash += hash << 5;

            return hash;
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Uri GetUri(string s, bool decode = true)
    {
        // The single-argument Uri constructor needs an absolute form, so a relative string throws
        // UriFormatException, and a path such as C:\a\b becomes C:/a/b first.
        return new Uri(s.Replace(@"\", "/"));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static BitmapImage LoadBitmapImage() => (BitmapImage)_BitmpaImageCreate.Invoke(typeof(BitmapImage), true);
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string FormatByteArray(byte[] val, int startIndex = 0, int len = -1)
    {
        if (startIndex >= val.Length)
            return string.Empty;
        // A len of -1 means the rest of the array, and endIndex clamps any len. For example, bytes
        // 0A FF 01 with startIndex 1 give len 3 and endIndex min(4, 3) = 3, so the output is
        // "ff01".
        if (len == -1)
            len = val.Length;

        StringBuilder sb = new StringBuilder(len * 2);
        int endIndex = Math.Min(startIndex + len, val.Length);

        for (int i = startIndex; i < endIndex; i++)
            sb.AppendFormat("{0:x2}", val[i]);

        return sb.ToString();
    }
}
