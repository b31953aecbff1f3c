/*
 * Win32 declarations for a thread-local CBT hook and for reading and moving window rectangles. A
 * hook handle returned by SetWindowsHookEx is passed to CallNextHookEx from the hook procedure and
 * released with UnhookWindowsHookEx.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// MsgBox が使用する Win32 API の宣言
/// </summary>
public static class WinAPI
{
	public const int GWL_HINSTANCE = -6;
	public const int WH_CBT = 5;
	public const int HCBT_ACTIVATE = 5;
	public const uint SWP_NOSIZE = 0x0001;
	public const uint SWP_NOZORDER = 0x0004;
	public const uint SWP_NOACTIVATE = 0x0010;

	/// <summary>
	/// A delegate passed to SetWindowsHookEx must stay referenced until unhooking, since the
	/// garbage collector does not track the native pointer.
	/// </summary>
	public delegate IntPtr HOOKPROC(int nCode, IntPtr wParam, IntPtr lParam);

	/// <summary>
	/// Sequential layout matches the native RECT's four ints in order, as GetWindowRect fills it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
		public RECT(int left, int top, int right, int bottom)
		{
			this.Left = left;
			this.Top = top;
			this.Right = right;
			this.Bottom = bottom;
		}
	}

	[DllImport("user32.dll")]
	public static extern IntPtr GetWindowLong(IntPtr hWnd, int nIndex);
	[DllImport("kernel32.dll")]
	public static extern IntPtr GetCurrentThreadId();
	[DllImport("user32.dll")]
	public static extern IntPtr SetWindowsHookEx(int idHook, HOOKPROC lpfn, IntPtr hInstance, IntPtr threadId);
	[DllImport("user32.dll")]
	public static extern IntPtr CallNextHookEx(IntPtr hHook, int nCode, IntPtr wParam, IntPtr lParam);
	[DllImport("user32.dll")]
	public static extern bool UnhookWindowsHookEx(IntPtr hHook);
	[DllImport("user32.dll")]
	public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
	[DllImport("user32.dll")]
	public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags);
}
