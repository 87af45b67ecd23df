using System;
using System.Text;
using System.Runtime.InteropServices;
using IO = System.IO;
using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.Common
{
    /// <summary>
    /// Shared helpers for INI access, vault detection and the line-numbered log.
    /// </summary>
    public static class Utility
    {
		/// <summary>
        /// INIファイルの情報を読み込む[32bit/64bitを意識せず利用可能]
        /// </summary> 
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        public static extern uint GetPrivateProfileString(
            string lpApplicationName, // セクション名の入った変数名
            string lpEntryName,       // キー名の入った変数名
            string lpDefault,         // キーが無いときに返す初期値
            System.Text.StringBuilder lpReturnedString, // 取得した文字列
            uint nSize,               // 取得する文字列の最大の長さ
            string lpFileName         // 対象のINIファイル名
            );
        /// <summary>
        /// INIファイルへの情報を書き込む[32bit/64bitを意識せず利用可能]
        /// </summary> 
        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        private static extern uint WritePrivateProfileString(
            string lpApplicationName, // セクション名の入った変数名
            string lpEntryName,       // キー名の入った変数名
            string lpEntryString,     // 書き込む文字列
            string lpFileName         // 対象のINIファイル名
            );

        /// <summary>
        /// INIファイルの情報を読み込む
        /// </summary>
        public static string GetIniFileString(string sSecName, string sMsgID, string fileName)
        {
            //文字列を取得するためのStringBuilderクラス
            System.Text.StringBuilder sTreasURL = new System.Text.StringBuilder(256);
            //INIファイルから、文字列を取得
            GetPrivateProfileString(sSecName, sMsgID, "Error", sTreasURL, (uint)sTreasURL.Capacity, fileName);
            //取得した文字列を、stringにして戻す
            return sTreasURL.ToString();
        }

        /// <summary>
        /// INIファイルを更新する
        /// </summary>
        public static void SetIniFileString(string sSecName, string sMsgID, string sVal, string fileName)
        {
            //INIファイルに文字列を書き込む
            WritePrivateProfileString(sSecName, sMsgID, sVal, fileName);
        }

        /// <summary>
        /// パスの中に、Vaultが含まれているかを判定する
        /// </summary>
        public static bool IsInVault(string path)
        {
            bool bRet = false;

            // Vaultかどうか確認する場合は、指定pathの最後にディレクトリセパレータがついていると、正しく判定出来ない
            string[] dirs = path.TrimEnd(IO.Path.DirectorySeparatorChar).Split(IO.Path.DirectorySeparatorChar);

            string wkPath = "";
            int cnt = 0;
            foreach (string dir in dirs)
            {
                // The drive root itself is never tested for desktop.ini, because the check below
                // starts at cnt 1.
                if (cnt == 0)
                {
                    // 初回は"C:"となるので、"C:\"にしてから格納する
                    wkPath = dir.Replace(":", ":\\");
                }
                else
                {
                    // A UNC path starts with empty segments. The combined path is then empty,
                    // fails Directory.Exists and ends the loop, so UNC paths never match.
                    wkPath = IO.Path.Combine(wkPath, dir);
                }

                if (cnt > 0)
                {
                    try
                    {
                        // 少なくとも、ドライブ直下のフォルダ、ネットワークドライブでない事
                        if (IO.Directory.Exists(wkPath))
                        {
                            // A folder counts as a vault when its desktop.ini has VaultID in the
                            // Conisio section. GetIniFileString returns the text "Error" for a
                            // missing file, section or key, and that is the only failure signal.
                            // Values longer than 255 characters come back truncated.
                            string iniPath = IO.Path.Combine(wkPath, "desktop.ini");
                            // ファイルが存在し
                            if (IO.File.Exists(iniPath))
                            {
                                // 読み込みに成功した場合は、Vaultとみなす
                                if (GetIniFileString("Conisio", "VaultID", iniPath) != "Error")
                                {
                                    bRet = true;
                                    // The nearest matching ancestor, counted from the drive, ends
                                    // the search.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // The first folder along the path that does not exist ends the search,
                            // so deeper segments are never tested.
                            break;
                        }
                    }
                    catch
                    {
                        // An exception moves on to the next segment instead of ending the search.
                        continue;
                    }
                }

                cnt++;
            }

            return bRet;
        }

        /// <summary>
        /// Logging is off until WriteLogKey is set, and LogFilePath must be set before then.
        /// </summary>
        public static bool WriteLogKey = false;
        public static String LogFilePath = String.Empty;
        public static UInt32 LogLineNo = 0;

        public static void WriteLog(string message)
        {
            try
            {
                if (!WriteLogKey)
                {
                    return;
                }

                // The counter advances before the write, so a failed write still uses up a number.
                // The UInt32 counter wraps to 0 after 4294967295.
                message = String.Format("{0:D9}\t{1}", LogLineNo++, message);
                // Any failure here, an empty LogFilePath included, is swallowed so that logging
                // never interrupts the caller.
                System.IO.File.AppendAllLines(LogFilePath, new string[] { message }, Encoding.UTF8);
            }
            catch
            {
            }
        }
    }
}
