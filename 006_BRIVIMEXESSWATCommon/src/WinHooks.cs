namespace BRIVIMEX.ES.SWAT.Common
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;

	/// <summary>
	/// キーボード割り込みを入れたいフォームに使う
	/// </summary>
	class WinHooks
	{
		#region エナム
		/// <summary>
		/// ローレベル キーボード入力イベント
		/// </summary>
		public enum KeyboardHookCode
		{
			/// <summary>RemoveMessageパラメータがPM_REMOVE</summary>
			HC_ACTION = 0,
			/// <summary>すべてのキーボードメッセージがパラメータを渡さないフックプロシージャに渡されます。</summary>
			HC_NOREMOVE = 3,
		}
		/// <summary>
		/// キーの種類
		/// </summary>
		public enum KeysSituation
		{
			/// <summary>キーが押された</summary>
			WM_KEYDOWN = 0x0100,
			/// <summary>キーが離された</summary>
			WM_KEYUP = 0x0101,
			/// <summary>押されたキーはF10キー、ALTキー、どちらか</summary>
			WM_SYSKEYDOWN = 0x0104,
			/// <summary>ALTキーかF10以外のキーが放された</summary>
			WM_SYSKEYUP = 0x0105,
		}
		#endregion

		#region 定数
		/// <summary>キーボードフックの種類</summary>
		private const int WH_KEYBOARD = 2;
		#endregion

		/// <summary>フックプロシージャ</summary>
		private Win32Api._KeyboardProc _hookProc;

		/// <summary>
		/// フック用のハンドル
		/// </summary>
		public IntPtr HHook
		{
			// Zero whenever no hook is installed.
			get { return _hHook; }
		}
		/// <summary>フック用のハンドル</summary>
		private IntPtr _hHook = IntPtr.Zero;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="proc"></param>
		public WinHooks(Win32Api._KeyboardProc proc)
		{
			// The delegate is kept in a field so the garbage collector does not collect it while
			// unmanaged code still calls it.
			this._hookProc = proc;
		}

		/// <summary>
		/// フォームが閉じられた時のアンインストールと、表示状態が変わった時のアンインストール・インストールを設定
		/// </summary>
		/// <param name="target"></param>
		public void Install(Form target)
		{
			// Hooking these form events ties the hook's lifetime to the form: it is removed while
			// hidden and on close.
			target.FormClosed += Uninstall;
			target.VisibleChanged += VisibleChanged;
			Install();
		}

		/// <summary>
		/// インストール
		/// </summary>
		public void Install()
		{
			// だめ押し
			if (_hHook != IntPtr.Zero) return;

			// A thread-local keyboard hook on the process's first thread, with no module handle
			// needed for a thread hook.
			_hHook = Win32Api.SetWindowsHookEx(WH_KEYBOARD,
				_hookProc,
				IntPtr.Zero,
				Process.GetCurrentProcess().Threads[0].Id);
		}

		/// <summary>
		/// フォーム表示状態が変わった時
		/// </summary>
		/// <param name="sender">画面オブジェクト</param>
		/// <param name="e">イベント</param>
		protected void VisibleChanged(object sender, EventArgs e)
		{
			Form mainForm = sender as Form;
			if (mainForm != null)
			{
				//画面状態が変わった時
				if (mainForm.Visible)
				{
					if (_hHook == IntPtr.Zero)
					{
						//インストール
						_hHook = Win32Api.SetWindowsHookEx(WH_KEYBOARD,
							_hookProc,
							IntPtr.Zero,
							Process.GetCurrentProcess().Threads[0].Id);
					}
				}
				else
				{
					//（非表示に）変わった時
					//アンインストール
					if (_hHook != IntPtr.Zero)
					{
						// The handle is cleared even if unhooking fails, so the next show installs
						// a fresh hook.
						Win32Api.UnhookWindowsHookEx(_hHook);
					}
					//ハンドルのクリア
					_hHook = IntPtr.Zero;
				}
			}
		}
		/// <summary>
		/// 外部から使うアンインストール。引数付き
		/// </summary>
		/// <param name="sender">画面オブジェクト</param>
		/// <param name="e">イベント</param>
		protected void Uninstall(object sender, FormClosedEventArgs e)
		{
			Form mainForm = sender as Form;
			if (mainForm != null)
			{
				// Unsubscribing lets a closed form no longer reinstall the hook through
				// VisibleChanged.
				mainForm.VisibleChanged -= VisibleChanged;
				mainForm.FormClosed -= Uninstall;
			}
			//削除処理
			Uninstall();
		}
		/// <summary>
		/// 外部から使うアンインストール。引数なし
		/// </summary>
		public void Uninstall()
		{
			// Safe to call repeatedly; it only unhooks once a hook is installed.
			if (_hHook != IntPtr.Zero)
			{
				Win32Api.UnhookWindowsHookEx(_hHook);
			}
			_hHook = IntPtr.Zero;
		}

		/// <summary>
		/// キーが押されたのかを調べます
		/// </summary>
		/// <param name="lparam">Modifier付きで押されたキー情報</param>
		/// <returns>押されたならTrueを返す</returns>
		public bool CheckKeyDown(int lparam)
		{
			// Bit 31 of lParam is the transition state: set on release, clear on press.
			uint mask = 0x80000000; //MSBが立っているか調べたい
			return !((uint)lparam & mask).Equals(mask);
		}
	}
}
