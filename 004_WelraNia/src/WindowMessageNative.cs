using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class WindowMessageNative
{
	/// <summary>
	/// Registered window messages fall between 0xC000 and this value.
	/// </summary>
	internal const int MaxMessageValue = 65535;

	internal static readonly int CustomMessageId;

	[DllImport("user32.dll", EntryPoint = "PostMessage")]
	internal static extern bool PostMessage(IntPtr p0, int p1, IntPtr p2, IntPtr p3);

	[DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
	internal static extern int RegisterWindowMessage(string p0);

	public WindowMessageNative()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static WindowMessageNative()
	{
		// Runs once before first static access; CustomMessageId then stays fixed for the process.
		CustomMessageId = DelegateRegistry.caw.Invoke(Module1.qk<string>(-2011405129));
	}
}
