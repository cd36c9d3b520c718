using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class NativeWindowMessaging
{
	/// <summary>
	/// Passed as the window handle, this posts the message to every top-level window.
	/// </summary>
	internal const int BroadcastWindowValue = 0xFFFF;

	[DllImport("user32.dll", EntryPoint = "PostMessage")]
	internal static extern bool PostMessage(IntPtr windowHandle, int message, IntPtr wParam, IntPtr lParam);

	internal static readonly int RegisteredMessageId;

	[DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
	internal static extern int RegisterWindowMessage(string messageName);

	/// <summary>
	/// Runs once before any member is first used, fixing the message id for the process.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static NativeWindowMessaging()
	{
		RegisteredMessageId = WindowMessageRegistrar.cbh(Module1.qn<string>(-578774325));
	}
}
