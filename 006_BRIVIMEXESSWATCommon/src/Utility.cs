namespace BRIVIMEX.ES.SWAT.Common
{
	using System;
	using System.Text;
	using System.IO;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Utility の概要の説明です
	/// </summary>
	public static class Utility
	{
		#region ini処理
		[DllImportAttribute("kernel32.dll")]
		public static extern uint GetPrivateProfileString(
			string lpApplicationName,
			string lpEntryName,
			string lpDefault,
			StringBuilder lpReturnedString,
			uint nSize,
			string lpFileName);

		[DllImport("kernel32.dll")]
		private static extern uint WritePrivateProfileString(
			string lpApplicationName,
			string lpEntryName,
			string lpEntryString,
			string lpFileName);

		/// <summary>
		/// ini file から 任意の文字を取得
		/// </summary>
		/// <param name="sSecName"></param>
		/// <param name="sMsgID"></param>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static string GetIniFileString(string sSecName, string sMsgID, string fileName)
		{
			// Values longer than 255 characters are cut off, because the buffer holds 256
			// characters including the terminator.
			StringBuilder sRet = new StringBuilder(256);
			// A missing section, key or file yields the literal "Error", so callers cannot tell
			// that apart from a stored value "Error".
			Utility.GetPrivateProfileString(
				sSecName,
				sMsgID,
				"Error",
				sRet,
				(uint)sRet.Capacity,
				fileName);
			return sRet.ToString();
		}

		/// <summary>
		/// ini file へ 取り出した任意の文字を登録
		/// </summary>
		/// <param name="sSecName"></param>
		/// <param name="sMsgID"></param>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static void SetIniFileString(string sSecName, string sMsgID, string sVal, string fileName)
		{
			Utility.WritePrivateProfileString(
				sSecName,
				sMsgID,
				sVal,
				fileName);
		}
		#endregion

		/// <summary>
		/// 文字列に指定した文字列が含まれているかどうか
		/// </summary>
		/// <param name="sTarget"></param>
		/// <param name="sWord"></param>
		/// <returns></returns>
		public static bool HasString(string sTarget, string sWord)
		{
			// An empty search word counts as not found; a null target throws.
			if (sWord == "")
			{
				return false;
			}
			if (sTarget.IndexOf(sWord) >= 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// パスがVault配下のパスかどうかチェック
		/// </summary>
		/// <param name="path">検査パス</param>
		/// <returns></returns>
		public static bool IsInVault(string path)
		{
			bool ret = false;
			// Trailing separators are removed first so the last split element is a real folder
			// name, not an empty string.
			string[] dirs = path.TrimEnd(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
			string curPath = "";
			int i = 0;
			foreach (string dir in dirs)
			{
				// Builds the path one folder at a time from the root, so the outermost folder with
				// a vault marker decides the result.
				curPath = Path.Combine(curPath, dir);
				if (i > 0)
				{
					try
					{
						if (Directory.Exists(curPath))
						{
							// A folder is treated as part of a vault when its desktop.ini has a
							// VaultID key in the Conisio section.
							string file = Path.Combine(curPath, @"desktop.ini");
							if (File.Exists(file) &&
								("Error" != GetIniFileString("Conisio", "VaultID", file)))
							{
								ret = true;
								break;
							}
						}
						else
						{
							// The climb stops at the first folder that does not exist, so deeper
							// parts of a non-existent path are never checked.
							break;
						}
					}
					catch { }

				}
				else
				{
					// The drive element "C:" becomes "C:\" so that Combine gives "C:\dir" rather
					// than the drive-relative "C:dir".
					curPath = curPath.Replace(":", @":\");
				}
				i++;
			}
			return ret;
		}

		#region Log出力
		/// <summary>
		/// ログ出力するかどうかのフラグ
		/// </summary>
		public static bool WriteLogKey = false;

		/// <summary>
		/// Logファイルパス
		/// </summary>
		public static string LogFilePath = string.Empty;

		/// <summary>
		/// ログ行数
		/// </summary>
		public static uint LogLineNo = 0;

		/// <summary>
		/// ログの出力メソッド
		/// </summary>
		/// <param name="message"></param>
		public static void WriteLog(string message)
		{
			try
			{
				if (!Utility.WriteLogKey) return;
				// The line number is zero-padded to nine digits, for example 42 becomes
				// "000000042"; it goes up only while logging is on.
				message = string.Format("{0:D9}\t{1}", Utility.LogLineNo++, message);
				// Any write failure, such as an empty path, is swallowed, so logging never
				// interrupts the caller.
				File.AppendAllLines(Utility.LogFilePath, new string[] { message }, Encoding.UTF8);
			}
			catch { }
		}

		#endregion

		#region 比較処理

		/// <summary>
		/// 読み取り専用かどうかをチェック
		/// </summary>
		/// <param name="fPath">チェック対象のファイルパス</param>
		/// <returns>介助結果 読み取り専用ファイルならtrueが返る</returns>
		public static bool IsRaedOnlyFile(string fPath)
		{
			bool ret = false;
			try
			{
				// A missing file or an access error gives false rather than throwing.
				if ((File.GetAttributes(fPath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				{
					ret = true;
				}
			}
			catch { }
			return ret;
		}
		#endregion

	}
}
