/*
 * Declares Win32 user32 entry points for raising and showing a window, registering and posting
 * window messages, reading key state and synthesizing keystrokes.
 */
using System.Runtime.InteropServices;

namespace App
{
    public static class NativeMethods
    {
		/// <summary>
		/// Both message ids start at zero until assigned; RegisterWindowMessage returns the id to
		/// store, or zero on failure.
		/// </summary>
		public static int RegisteredMessage;
		public static int PostedMessage;

		[DllImport("user32.dll", EntryPoint="SetForegroundWindow")]
		public static extern bool SetForegroundWindow(System.IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint="ShowWindow")]
		public static extern bool ShowWindow(System.IntPtr hWnd, int nCmdShow);

		[DllImport("user32", EntryPoint="RegisterWindowMessage")]
		public static extern int RegisterWindowMessage(string lpString);

		[DllImport("user32", EntryPoint="PostMessage")]
		public static extern bool PostMessage(System.IntPtr hWnd, int msg, System.IntPtr wParam, System.IntPtr lParam);

		/// <summary>
		/// The low bit of the answer is the toggle state of the key.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="GetKeyState")]
		public static extern short GetKeyState(int nVirtKey);

		/// <summary>
		/// Sends one synthetic key event, and dwFlags selects whether it is a press or a release.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="keybd_event")]
		public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, System.IntPtr dwExtraInfo);
	}
}
