using System.Runtime.InteropServices;

internal class WindowMessaging
{
	/// <summary>
	/// Posting to handle 0xFFFF delivers the message to every top-level window.
	/// </summary>
	internal const int BroadcastWindowId = 65535;

	/// <summary>
	/// Evaluated once, when the class is first used.
	/// </summary>
	internal static readonly int WindowMessageId = kw.cav.Invoke(Module1.px<string>(-2047885107));

	[DllImport("user32.dll", EntryPoint = "PostMessage")]
	internal static extern bool PostMessage(nint windowHandle, int message, nint wParam, nint lParam);

	[DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
	internal static extern int RegisterWindowMessage(string messageName);
}
