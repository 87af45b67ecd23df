namespace BRIVIMEX.ES.SWAT.Common
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// API系共通クラス
	/// </summary>
	internal static class Win32Api
	{
		/// <summary>フックプロシージャのデリゲート</summary>
		public delegate Int32 _KeyboardProc(Int32 code, IntPtr wParam, Int32 lParam);

		/// <summary>
		/// An INI writer; returns nonzero on success.
		/// </summary>
		[DllImport("KERNEL32.DLL")]
		public static extern UInt32 WritePrivateProfileString(
			string lpAppName,
			string lpKeyName,
			string lpString,
			string lpFileName);

		/// <summary>
		/// Returns the number of characters copied, without the terminator.
		/// </summary>
		[DllImport("KERNEL32.DLL")]
		public static extern UInt32 GetPrivateProfileString(
			string lpAppName,
			string lpKeyName,
			string lpDefault,
			System.Text.StringBuilder lpReturnedString,
			uint nSize,
			string lpFileName);

		/// <summary>
		/// Fills the buffer with key=value pairs, each ending in a null, and the whole list ending
		/// in a double null.
		/// </summary>
		[DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileSection")]
		public static extern uint GetPrivateProfileSection(
			string lpAppName,
			byte[] lpReturnedString,
			uint nSize,
			string lpFileName);

		#region キー系

		/// <summary>
		/// キーボードイベント
		/// </summary>
		/// <param name="idHook">フックするイベントの種類</param>
		/// <param name="lpfn">フックプロシージャのポインタ</param>
		/// <param name="hMod">フックプロシージャのあるインスタンスハンドル</param>
		/// <param name="dwThreadId">スレッド識別子</param>
		/// <returns></returns>
		[DllImport("user32.dll")]
		public static extern IntPtr SetWindowsHookEx(
			Int32 idHook,
			_KeyboardProc lpfn,
			IntPtr hMod,
			Int32 dwThreadId);

		/// <summary>
		/// lParam is passed by reference, which matches the Int32 lParam of _KeyboardProc.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr CallNextHookEx(
			IntPtr hHook,
			Int32 nCode,
			IntPtr wParam,
			ref Int32 lParam);

		[DllImport("user32.dll")]
		public static extern bool UnhookWindowsHookEx(
			IntPtr hHook);

		#endregion

		/// <summary>
		/// Return value is the message result read as a bool.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool SendMessage(IntPtr HWnd, uint msg, Int32 wParam, Int32 lParam);

		/// <summary>
		/// May return zero when no window is in front.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		public static extern bool IsWindowVisible(IntPtr hWnd);

		/// <summary>
		/// Writes the owning process ID through ProcessId; the return value is the thread ID.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int GetWindowThreadProcessId(IntPtr hWnd, ref IntPtr ProcessId);
	}
}
