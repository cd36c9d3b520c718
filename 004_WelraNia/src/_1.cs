/*
 * Decodes a fixed-layout device status packet and declares the Win32 calls for a notification-area
 * icon and its hidden message window. DfuStatusReport.Parse fills its properties from one buffer
 * and returns the same instance; until then they hold Invalid, -1, an empty string and six zero
 * bytes. WinApi wraps shell32 and user32 entry points for the icon, window class and window
 * creation, shared message ids, focus and cursor input.
 */
using System;
using System.Runtime.InteropServices;
using WelraNia.NotifyIcon.Interop;

internal class DfuStatusReport
{
	private const int PayloadSize = 6;

	private const int FieldSize = 4;

	private const int TailSize = 9;

	private byte[] _payload = new byte[6];

	private string _text = string.Empty;

	private StatusCode _code = StatusCode.Invalid;

	private float _numericValue = -1f;

	internal byte[] Payload
	{
		get
		{
			return _payload;
		}
		private set
		{
			_payload = value;
		}
	}

	internal string Text
	{
		get
		{
			return _text;
		}
		private set
		{
			_text = value;
		}
	}

	internal StatusCode Code
	{
		get
		{
			return _code;
		}
		private set
		{
			_code = value;
		}
	}

	internal float NumericValue
	{
		get
		{
			return _numericValue;
		}
		private set
		{
			_numericValue = value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal DfuStatusReport Parse(byte[] b)
	{
		int i = 4;
		Array.Copy(b, i, Payload, 0, 6);
		Text = BitConverter.ToString(Payload);
		i += 6;
		Code = (StatusCode)BitConverter.ToInt32(b, i);
		i += 4;
		NumericValue = BitConverter.ToSingle(b, i);
		i += FieldSize;
		return this;
	}
}

internal static class WinApi
{
	private const string User32Library = "user32.dll";

	[DllImport("shell32.Dll", EntryPoint = "Shell_NotifyIcon", CharSet = CharSet.Unicode)]
	public static extern bool ShellNotifyIcon(NotifyCommand p0, [In] ref NotifyIconData p1);

	[DllImport("user32.dll", EntryPoint = "CreateWindowExW", SetLastError = true)]
	public static extern IntPtr CreateWindowEx(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, int p3, int p4, int p5, int p6, int p7, IntPtr p8, IntPtr p9, IntPtr p10, IntPtr p11);

	[DllImport("user32.dll", EntryPoint = "DefWindowProc")]
	public static extern IntPtr DefWindowProc(IntPtr p0, uint p1, IntPtr p2, IntPtr p3);

	[DllImport("user32.dll", EntryPoint = "RegisterClassW", SetLastError = true)]
	public static extern short RegisterClass(ref WindowClass p0);

	[DllImport("user32.dll", EntryPoint = "RegisterWindowMessageW")]
	public static extern uint RegisterWindowMessage([MarshalAs(UnmanagedType.LPWStr)] string p0);

	[DllImport("user32.dll", EntryPoint = "DestroyWindow", SetLastError = true)]
	public static extern bool DestroyWindow(IntPtr p0);

	[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
	public static extern bool SetForegroundWindow(IntPtr p0);

	[DllImport("user32.dll", EntryPoint = "GetDoubleClickTime", ExactSpelling = true, CharSet = CharSet.Auto)]
	public static extern int GetDoubleClickTime();

	[DllImport("user32.dll", EntryPoint = "GetPhysicalCursorPos", SetLastError = true)]
	public static extern bool GetPhysicalCursorPos(ref Point p0);

	[DllImport("user32.dll", EntryPoint = "GetCursorPos", SetLastError = true)]
	public static extern bool GetCursorPos(ref Point p0);
}
