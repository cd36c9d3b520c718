/// <summary>
/// Static helpers for a WPF app. They build a resource Uri, load a bitmap, write a byte range as
/// text, run work on a dispatcher only when one can be reached, compare and hash byte arrays, and
/// show a modal message window whose nullable result is mapped to a MessageBoxResult. The methods
/// keep no state of their own, so none depends on another having run first.
/// </summary>
internal static class ResourceHelpers
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Uri GetResourceUri(string relativePath, bool appendSuffix = true)
	{
		// When appendSuffix is false an empty string fills the suffix slot, so the path is
		// composed without it.
		return (System.Uri)Gating.db.cej(gm.cqd(Module1.rz<string>(-1520714975), relativePath, appendSuffix ? Hooks.bw.but() : "", Module1.rx<string>(1047872597)));
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Windows.Media.Imaging.BitmapImage LoadBitmapImage()
	{
		return (System.Windows.Media.Imaging.BitmapImage)r.al.arm.Invoke(ByteAccessors.kt.ddh.Invoke(Module1.rz<string>(-1520714987), true));
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static string BytesToHexString(byte[] bytes, int offset = 0, int count = -1)
	{
		string result = string.Empty;
		// An offset at or past the end returns an empty string before count is looked at.
		if (offset >= bytes.Length)
		{
			return result;
		}
		// A count of -1 means everything from offset onward; the end bound below is worked out
		// from offset + count together with bytes.Length.
		if (count == -1)
		{
			count = bytes.Length;
		}
		int end = lz.dgc.Invoke(offset + count, bytes.Length);
		// The initial capacity reserves two characters per requested byte.
		System.Text.StringBuilder builder = (System.Text.StringBuilder)ho.cum.Invoke(count * 2);
		for (int i = offset; i < end; i++)
		{
			ma.dgd.Invoke(builder, Module1.rv<string>(-490480937), bytes[i]);
		}
		result = Hooks.Buffers.blb.Invoke(builder);
		return result;
	}

	internal static async System.Threading.Tasks.Task RunTaskAsync(System.Func<System.Threading.Tasks.Task> work)
	{
		// Work runs only when both the first value and the Dispatcher reached from it are
		// non-null; otherwise the task completes without running work at all.
		if (Hooks.Access.awv.Invoke() != null && r.al.apm.Invoke(Hooks.Access.awv.Invoke()) != null)
		{
			// The outer await yields the Task that work returned on the dispatcher, and the inner
			// await waits until that Task itself finishes.
			await await ((System.Windows.Threading.Dispatcher)r.al.apm.Invoke(Hooks.Access.awv.Invoke())).InvokeAsync<System.Threading.Tasks.Task>(work);
		}
	}

	internal static async System.Threading.Tasks.Task RunActionAsync(System.Action work)
	{
		// Same guard as RunTaskAsync: with no reachable dispatcher the action is silently skipped.
		if (Hooks.Access.awv.Invoke() != null && r.al.apm.Invoke(Hooks.Access.awv.Invoke()) != null)
		{
			await Hooks.cd.bwe.Invoke(r.al.apm.Invoke(Hooks.Access.awv.Invoke()), work);
		}
	}

	internal static bool ArraysEqual(byte[] first, byte[] second)
	{
		// Lengths are compared first so that indexing stays in range for both arrays; two empty
		// arrays compare equal.
		if (first.Length != second.Length)
		{
			return false;
		}
		int i = 0;
		while (i < first.Length)
		{
			if (first[i] != second[i])
			{
				return false;
			}
			i++;
		}
		return true;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int ComputeHash(byte[] data)
	{
		// Each byte is XORed into the running value and then multiplied; empty data skips the loop
		// and only the final mixing is applied to the starting value.
		int hash = Module1.rr<int>(1322979934);
		int i = 0;
		while (i < data.Length)
		{
			hash = (hash ^ data[i]) * Module1.rt<int>(3681);
			i++;
		}
		hash += hash << Module1.sj<int>(-1669282432);
		// On an int, >> is an arithmetic shift, so a negative hash copies its sign bit into the
		// vacated high bits.
		hash ^= hash >> 7;
		hash += hash << 3;
		hash ^= hash >> Module1.sf<int>(427062499);
		hash += hash << 5;
		return hash;
	}

	internal static async System.Threading.Tasks.Task<System.Windows.MessageBoxResult> ShowMessageAsync(string text, string caption, System.Windows.MessageBoxButton buttons = System.Windows.MessageBoxButton.OK)
	{
		// The lambda assigns this captured variable and it is read after the await; if it is never
		// assigned, the result is None.
		System.Nullable<bool> dialogResult = null;
		await hz.cuy.Invoke(new System.Func<System.Threading.Tasks.Task>(async () =>
		{
			// A Hidden owner is first made Visible and returned to Normal window state, so it is
			// showing before the message window is attached to it.
			if (j.ki.cys.Invoke(Hooks.Access.ayb.Invoke()) == System.Windows.Visibility.Hidden)
			{
				h.hb.csq.Invoke(Hooks.Access.ayb.Invoke(), System.Windows.Visibility.Visible);
				Hooks.Binding.bpz.Invoke(Hooks.Access.ayb.Invoke(), true);
				Hooks.Binding.bpz.Invoke(Hooks.Access.ayb.Invoke(), false);
				Hooks.bi.btn.Invoke(Hooks.Access.ayb.Invoke());
				h.hi.cub.Invoke(Hooks.Access.ayb.Invoke(), System.Windows.WindowState.Normal);
			}
			WelraNia.Common.MessageWindow window = (WelraNia.Common.MessageWindow)mb.dge.Invoke(text, caption, buttons);
			Hooks.ci.bzr(window, Hooks.Access.ayb.Invoke());
			dialogResult = h.hg.ctx.Invoke(window);
		}));

		if (!dialogResult.HasValue)
		{
			return System.Windows.MessageBoxResult.None;
		}
		// Mapping: with OK, true gives OK and false gives None. With YesNo, true gives Yes and
		// false gives No. Any other button set falls through to None.
		if (buttons == System.Windows.MessageBoxButton.OK)
		{
			if (dialogResult == true)
			{
				return System.Windows.MessageBoxResult.OK;
			}
			return System.Windows.MessageBoxResult.None;
		}
		if (buttons == System.Windows.MessageBoxButton.YesNo)
		{
			if (dialogResult == true)
			{
				return System.Windows.MessageBoxResult.Yes;
			}
			if (dialogResult == false)
			{
				return System.Windows.MessageBoxResult.No;
			}
		}
		return System.Windows.MessageBoxResult.None;
	}
}
