/*
 * Static helpers for a WPF program: building a Uri around a path, formatting, comparing and
 * hashing byte arrays, running work through an object reached via delegates on other classes, and
 * showing a modal message window whose nullable bool result is mapped to a MessageBoxResult. The
 * two Run methods busy-wait until that object can be reached before they schedule anything.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

internal static class AsyncHelpers
{
    /// <summary>
    /// The suffix from h.cb.bgc() goes between the path and the fixed trailing part only when
    /// includeSuffix is true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] internal static Uri ResolveUri(string path, bool includeSuffix = true) => new Uri(Module1.rj<string>(-1706660872) + path + (includeSuffix ? h.cb.bgc() : "") + Module1.rh<string>(2015717351));
    [MethodImpl(MethodImplOptions.NoInlining)] internal static string BytesToString(byte[] bytes, int start = 0, int count = -1)
    {
        StringBuilder builder;
        if (start >= bytes.Length)
        {
            return string.Empty;
        }
        // A count of -1 means the whole array length; end is then clamped to the array, so for 10
        // bytes, start 4 and count -1 the loop formats bytes 4 to 9.
        count = count == -1 ? bytes.Length : count;
        builder = new StringBuilder(count * 2);
        int end = Math.Min(start + count, bytes.Length);
        for (int i = start; i < end; i++)
        {
            builder.AppendFormat(Module1.rf<string>(-1073741000), bytes[i]);
        }
        return builder.ToString();
    }
    internal static async Task RunTaskAsync(Func<Task> work)
    {
        // This spins without yielding until both lookups return non-null, so the calling thread is
        // blocked the whole time.
        while (h.aw.ast.Invoke() == null || p.ai.alv.Invoke(h.aw.ast.Invoke()) == null)
        {
        }
        // The first await yields the Task returned by work, and the second waits for it, so the
        // method completes only when the asynchronous work itself finishes.
        await await p.ai.alv.Invoke(h.aw.ast.Invoke()).InvokeAsync(work);
    }
    internal static async Task RunActionAsync(Action work)
    {
        while (h.aw.ast.Invoke() == null || p.ai.alv.Invoke(h.aw.ast.Invoke()) == null)
        {
        }
        await p.ai.alv.Invoke(h.aw.ast.Invoke()).InvokeAsync(work);
    }
    internal static bool BytesEqual(byte[] first, byte[] second)
    {
        // Arrays of different lengths are unequal without scanning; a null argument throws when
        // Length is read.
        if (first.Length != second.Length)
        {
            return false;
        }
        for (int i = 0; i < first.Length; i++)
        {
            if (first[i] != second[i])
            {
                return false;
            }
        }
        return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)] internal static int ComputeHash(byte[] bytes)
    {
        int hash = Module1.qx<int>(-1668421208);
        for (int i = 0; i < bytes.Length; i++)
        {
            // Each byte is XORed into the running value, which is then multiplied.
            hash = (hash ^ bytes[i]) * Module1.rp<int>(-882934839);
        }
        // These closing shift-add and shift-XOR steps spread the bits of the final value after all
        // bytes are mixed in.
        hash += hash << Module1.rj<int>(647939880);
        hash ^= hash >> Module1.rj<int>(767559735);
        hash += hash << 3;
        hash ^= hash >> 7;
        hash += hash << 5;
        return hash;
    }
    internal static async Task<MessageBoxResult> ShowMessageAsync(string message, string caption, MessageBoxButton buttons = MessageBoxButton.OK)
    {
        MessageBoxResult result = MessageBoxResult.None;
        bool? dialogResult = null;
        await h.bo.bcg.Invoke(async () =>
        {
            WelraNia.Common.MessageWindow window;
            // A hidden window from h.aw.atl is shown and restored to Normal before use; the
            // k.dd.bpl flag is set true and then immediately false.
            if (hc.cdq.Invoke(h.aw.atl.Invoke()) == Visibility.Hidden)
            {
                he.cdy.Invoke(h.aw.atl.Invoke(), Visibility.Visible);
                hd.cdv.Invoke(h.aw.atl.Invoke(), WindowState.Normal);
                k.dd.bpl.Invoke(h.aw.atl.Invoke(), true);
                k.dd.bpl.Invoke(h.aw.atl.Invoke(), false);
                h.bq.bdj.Invoke(h.aw.atl.Invoke());
            }
            window = new WelraNia.Common.MessageWindow(message, caption, buttons);
            h.ci.bkm(window, h.aw.atl.Invoke());
            dialogResult = hg.cev.Invoke(window);
        });
        // OK alone always yields OK; a true result gives OK for OKCancel and Yes otherwise; false
        // gives No only for YesNo; null, or false with other buttons, gives None.
        if (buttons == MessageBoxButton.OK)
        {
            result = MessageBoxResult.OK;
        }
        else if (dialogResult == true)
        {
            switch (buttons)
            {
                case MessageBoxButton.OKCancel: result = MessageBoxResult.OK; break;
                default: result = MessageBoxResult.Yes; break;
            }
        }
        else if (dialogResult == false && buttons == MessageBoxButton.YesNo)
        {
            result = MessageBoxResult.No;
        }
        else
        {
            result = MessageBoxResult.None;
        }
        return result;
    }
}
