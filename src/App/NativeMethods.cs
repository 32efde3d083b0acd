using System.Runtime.InteropServices;

namespace App
{
    public static class NativeMethods
    {
		/// <summary>
		/// RegisterWindowMessage returns zero on failure, so zero means unregistered.
		/// </summary>
		public static int RegisteredMessage;
		public static int PostedMessage;

		[DllImport("user32.dll", EntryPoint="SetForegroundWindow")]
		public static extern bool SetForegroundWindow(System.IntPtr p0);

		[DllImport("user32.dll", EntryPoint="ShowWindow")]
		public static extern bool ShowWindow(System.IntPtr p0, int p1);

		[DllImport("user32", EntryPoint="RegisterWindowMessage")]
		public static extern int RegisterWindowMessage(string p0);

		/// <summary>
		/// Queues the message and returns without waiting for it to be handled.
		/// </summary>
		[DllImport("user32", EntryPoint="PostMessage")]
		public static extern bool PostMessage(System.IntPtr p0, int p1, System.IntPtr p2, System.IntPtr p3);

		/// <summary>
		/// The low bit of the answer is the toggle state of the key.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="GetKeyState")]
		public static extern short GetKeyState(int p0);

		[DllImport("user32.dll", EntryPoint="keybd_event")]
		public static extern void keybd_event(byte p0, byte p1, int p2, System.IntPtr p3);
	}
}
