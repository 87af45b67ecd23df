using System;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;

namespace BRIVIMEX.ES.EPDM.Common
{
    /// <summary>
    /// Each check reads the InstallRoot Path of one Office version under HKLM, then under
    /// Wow6432Node, and returns true only when the executable in that folder exists and its build
    /// number reaches the threshold. Registry and file errors are not caught here, so they reach
    /// the caller.
    /// </summary>
    public static class OfficeCheck
    {

        #region IsInstalledExcel
        /// <summary>
        /// Excel check for registry version 11.0 with build threshold 8169. Only FileBuildPart is
        /// compared, so the major and minor fields of the file version play no part.
        /// </summary>
        public static bool IsInstalledExcel2003SP3()
        {
            // Stays false when the key, the Path value or the executable is missing, or when the
            // build is below the threshold.
            bool bRet = false;

            string keyHKLM = @"Software\Microsoft\Office\11.0\Excel\InstallRoot";
            string keyHKLMWow64 = @"Software\Wow6432Node\Microsoft\Office\11.0\Excel\InstallRoot";
            string subKey = @"Path";
            string fileName = @"Excel.exe";

            // Excel2003 SP3 exelファイルのバージョン番号
            int fileVerPos = 8169;

            // まずHKLMから対象キーを検索
            RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLM, false);
            // OpenSubKey with false opens the key read-only and returns null when it does not
            // exist, which skips this branch.
            if (oRegKey != null)
            {
                // The Path value is joined to the file name with no separator added, so it has to
                // end in a backslash. A missing value casts to null, and the check then runs on
                // the bare file name.
                string strFolder = (string)oRegKey.GetValue(subKey);

                if (File.Exists(strFolder + fileName))
                {
                    // exeファイル バージョン情報取得
                    FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                    // FileBuildPart is the third version field: 11.0.8169.0 gives 8169 and passes,
                    // and 11.0.8168.0 gives 8168 and fails.
                    if (oVerInfo != null)
                    {
                        // exeファイルのバージョン番号が所定番号以上なら true
                        if (fileVerPos <= oVerInfo.FileBuildPart)
                        {
                            bRet = true;
                        }
                    }
                }
                // The key is closed before oRegKey is reused for the second lookup.
                oRegKey.Close();
            }

            // HKLMで見つからなければWow6432NodeのHKLMを検索
            if (!bRet)
            {
                // This runs whenever the first lookup did not succeed, including when the key
                // exists but the build is too low.
                oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLMWow64, false);
                if (oRegKey != null)
                {
                    string strFolder = (string)oRegKey.GetValue(subKey);

                    if (File.Exists(strFolder + fileName))
                    {
                        // exeファイル バージョン情報取得
                        FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                        if (oVerInfo != null)
                        {
                            // exeファイルのバージョン番号が所定番号以上なら true
                            if (fileVerPos <= oVerInfo.FileBuildPart)
                            {
                                bRet = true;
                            }
                        }
                    }
                    oRegKey.Close();
                }
            }

            // True if either registry location passes. Which one passed is not reported.
            return bRet;
        }
        #endregion

        #region IsInstalledWord
        /// <summary>
        /// Same steps as IsInstalledExcel2003SP3 for Word: key 11.0\Word, file WINWORD.exe, build
        /// threshold 8169.
        /// </summary>
        public static bool IsInstalledWord2003SP3()
        {
            bool bRet = false;

            string keyHKLM = @"Software\Microsoft\Office\11.0\Word\InstallRoot";
            string keyHKLMWow64 = @"Software\Wow6432Node\Microsoft\Office\11.0\Word\InstallRoot";
            string subKey = @"Path";
            string fileName = @"WINWORD.exe";

            // Word2003 SP3 exelファイルのバージョン番号
            int fileVerPos = 8169;

            // まずHKLMから対象キーを検索
            RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLM, false);
            if (oRegKey != null)
            {
                // Same separator rule as in the Excel checks: the registry Path must end in a
                // backslash.
                string strFolder = (string)oRegKey.GetValue(subKey);

                if (File.Exists(strFolder + fileName))
                {
                    // exeファイル バージョン情報取得
                    FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                    if (oVerInfo != null)
                    {
                        // exeファイルのバージョン番号が所定番号以上なら true
                        if (fileVerPos <= oVerInfo.FileBuildPart)
                        {
                            bRet = true;
                        }
                    }
                }
                oRegKey.Close();
            }

            // HKLMで見つからなければWow6432NodeのHKLMを検索
            if (!bRet)
            {
                // Wow6432Node is tried only when the first location did not give a passing build.
                oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLMWow64, false);
                if (oRegKey != null)
                {
                    string strFolder = (string)oRegKey.GetValue(subKey);

                    if (File.Exists(strFolder + fileName))
                    {
                        // exeファイル バージョン情報取得
                        FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                        if (oVerInfo != null)
                        {
                            // exeファイルのバージョン番号が所定番号以上なら true
                            if (fileVerPos <= oVerInfo.FileBuildPart)
                            {
                                bRet = true;
                            }
                        }
                    }
                    oRegKey.Close();
                }
            }

            return bRet;
        }
        #endregion

        #region IsInstalledExcel
        /// <summary>
        /// Same steps for Excel under key 12.0 with build threshold 6425. For example,
        /// 12.0.6425.1000 passes and 12.0.6424.0 fails.
        /// </summary>
        public static bool IsInstalledExcel2007SP2()
        {
            bool bRet = false;

            string keyHKLM = @"Software\Microsoft\Office\12.0\Excel\InstallRoot";
            string keyHKLMWow64 = @"Software\Wow6432Node\Microsoft\Office\12.0\Excel\InstallRoot";
            string subKey = @"Path";
            string fileName = @"Excel.exe";

            // Excel2007 SP2 exelファイルのバージョン番号
            int fileVerPos = 6425;

            // まずHKLMから対象キーを検索
            RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLM, false);
            if (oRegKey != null)
            {
                string strFolder = (string)oRegKey.GetValue(subKey);

                if (File.Exists(strFolder + fileName))
                {
                    // exeファイル バージョン情報取得
                    FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                    if (oVerInfo != null)
                    {
                        // exeファイルのバージョン番号が所定番号以上なら true
                        if (fileVerPos <= oVerInfo.FileBuildPart)
                        {
                            bRet = true;
                        }
                    }
                }
                oRegKey.Close();
            }

            // HKLMで見つからなければWow6432NodeのHKLMを検索
            if (!bRet)
            {
                // This runs when the first key is missing or its build is below 6425.
                oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLMWow64, false);
                if (oRegKey != null)
                {
                    string strFolder = (string)oRegKey.GetValue(subKey);

                    if (File.Exists(strFolder + fileName))
                    {
                        // exeファイル バージョン情報取得
                        FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                        if (oVerInfo != null)
                        {
                            // exeファイルのバージョン番号が所定番号以上なら true
                            if (fileVerPos <= oVerInfo.FileBuildPart)
                            {
                                bRet = true;
                            }
                        }
                    }
                    oRegKey.Close();
                }
            }

            return bRet;
        }
        #endregion

        #region IsInstalledWord
        /// <summary>
        /// Word under key 12.0 with build threshold 6425, following the same two-location lookup.
        /// </summary>
        public static bool IsInstalledWord2007SP2()
        {
            bool bRet = false;

            string keyHKLM = @"Software\Microsoft\Office\12.0\Word\InstallRoot";
            string keyHKLMWow64 = @"Software\Wow6432Node\Microsoft\Office\12.0\Word\InstallRoot";
            string subKey = @"Path";
            string fileName = @"WINWORD.exe";

            // Word2007 SP2 exelファイルのバージョン番号
            int fileVerPos = 6425;

            // まずHKLMから対象キーを検索
            RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLM, false);
            if (oRegKey != null)
            {
                string strFolder = (string)oRegKey.GetValue(subKey);

                if (File.Exists(strFolder + fileName))
                {
                    // exeファイル バージョン情報取得
                    FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                    if (oVerInfo != null)
                    {
                        // exeファイルのバージョン番号が所定番号以上なら true
                        if (fileVerPos <= oVerInfo.FileBuildPart)
                        {
                            bRet = true;
                        }
                    }
                }
                oRegKey.Close();
            }

            // HKLMで見つからなければWow6432NodeのHKLMを検索
            if (!bRet)
            {
                oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLMWow64, false);
                if (oRegKey != null)
                {
                    string strFolder = (string)oRegKey.GetValue(subKey);

                    if (File.Exists(strFolder + fileName))
                    {
                        // exeファイル バージョン情報取得
                        FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                        if (oVerInfo != null)
                        {
                            // exeファイルのバージョン番号が所定番号以上なら true
                            if (fileVerPos <= oVerInfo.FileBuildPart)
                            {
                                bRet = true;
                            }
                        }
                    }
                    oRegKey.Close();
                }
            }

            return bRet;
        }
        #endregion
        #region IsInstalledExcel
        /// <summary>
        /// Excel under key 14.0 with build threshold 6024. Only the file version is read, so Excel
        /// is never started.
        /// </summary>
        public static bool IsInstalledExcel2010SP1()
        {
            bool bRet = false;

            // Excel2010の
            string keyHKLM = @"Software\Microsoft\Office\14.0\Excel\InstallRoot";
            string keyHKLMWow64 = @"Software\Wow6432Node\Microsoft\Office\14.0\Excel\InstallRoot";
            string subKey = @"Path";
            string fileName = @"Excel.exe";

            // Excel2010 SP1 exelファイルのバージョン番号
            int fileVerPos = 6024;

            // まずHKLMから対象キーを検索
            RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLM, false);
            if (oRegKey != null)
            {
                string strFolder = (string)oRegKey.GetValue(subKey);

                if (File.Exists(strFolder + fileName))
                {
                    // InteropのためにExcelオブジェクトを生成すると実行に時間がかかる。exeファイルの存在のみを確認する
                    // exeファイル バージョン情報取得
                    FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                    if (oVerInfo != null)
                    {
                        // exeファイルのバージョン番号が所定番号以上なら true
                        if (fileVerPos <= oVerInfo.FileBuildPart)
                        {
                            bRet = true;
                        }
                    }
                }
                oRegKey.Close();
            }

            // HKLMで見つからなければWow6432NodeのHKLMを検索
            if (!bRet)
            {
                // This runs when the first key is missing or its build is below 6024.
                oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLMWow64, false);
                if (oRegKey != null)
                {
                    string strFolder = (string)oRegKey.GetValue(subKey);

                    if (File.Exists(strFolder + fileName))
                    {
                        // exeファイル バージョン情報取得
                        FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                        if (oVerInfo != null)
                        {
                            // exeファイルのバージョン番号が所定番号以上なら true
                            if (fileVerPos <= oVerInfo.FileBuildPart)
                            {
                                bRet = true;
                            }
                        }
                    }
                    oRegKey.Close();
                }
            }

            return bRet;
        }
        #endregion

        #region IsInstalledWord
        /// <summary>
        /// Word under key 14.0 with build threshold 6024, following the same two-location lookup.
        /// </summary>
        public static bool IsInstalledWord2010SP1()
        {
            bool bRet = false;

            string keyHKLM = @"Software\Microsoft\Office\14.0\Word\InstallRoot";
            string keyHKLMWow64 = @"Software\Wow6432Node\Microsoft\Office\14.0\Word\InstallRoot";
            string subKey = @"Path";
            string fileName = @"WINWORD.exe";

            // Word2010 SP1 exelファイルのバージョン番号
            int fileVerPos = 6024;

            // まずHKLMから対象キーを検索
            RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLM, false);
            if (oRegKey != null)
            {
                string strFolder = (string)oRegKey.GetValue(subKey);

                if (File.Exists(strFolder + fileName))
                {
                    // exeファイル バージョン情報取得
                    FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                    if (oVerInfo != null)
                    {
                        // exeファイルのバージョン番号が所定番号以上なら true
                        if (fileVerPos <= oVerInfo.FileBuildPart)
                        {
                            bRet = true;
                        }
                    }
                }
                oRegKey.Close();
            }

            // HKLMで見つからなければWow6432NodeのHKLMを検索
            if (!bRet)
            {
                oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLMWow64, false);
                if (oRegKey != null)
                {
                    string strFolder = (string)oRegKey.GetValue(subKey);

                    if (File.Exists(strFolder + fileName))
                    {
                        // exeファイル バージョン情報取得
                        FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                        if (oVerInfo != null)
                        {
                            // exeファイルのバージョン番号が所定番号以上なら true
                            if (fileVerPos <= oVerInfo.FileBuildPart)
                            {
                                bRet = true;
                            }
                        }
                    }
                    oRegKey.Close();
                }
            }

            return bRet;
        }
        #endregion

        #region IsInstalledExcel
        /// <summary>
        /// Excel under key 15.0 with build threshold 4569. Unlike the older checks, each step is
        /// logged through Utility.WriteLog, which writes only when logging is switched on.
        /// </summary>
        public static bool IsInstalledExcel2013SP1()
        {
            bool bRet = false;

            // Excelの2013
            string keyHKLM = @"Software\Microsoft\Office\15.0\Excel\InstallRoot";
            string keyHKLMWow64 = @"Software\Wow6432Node\Microsoft\Office\15.0\Excel\InstallRoot";
            string subKey = @"Path";
            string fileName = @"Excel.exe";

            // Excel2013 exelファイルのバージョン番号
            // Excel2013 SP2=30609 ActiveX対応
            int fileVerPos = 4569;


            // まずHKLMから対象キーを検索
            RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLM, false);
            if (oRegKey != null)
            {
                // This records which registry location was found. The path, the build and the
                // result are logged next.
                Utility.WriteLog("SOLiShieLog：Excel2013 32bit");

                string strFolder = (string)oRegKey.GetValue(subKey);

                Utility.WriteLog("SOLiShieLog：Excel2013 32bit:"+strFolder);

                if (File.Exists(strFolder + fileName))
                {
                    // InteropのためにExcelオブジェクトを生成すると実行に時間がかかる。exeファイルの存在のみを確認する
                    // exeファイル バージョン情報取得
                    FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                    if (oVerInfo != null)
                    {
                        // The build number is logged before the comparison, so the log shows why a
                        // check failed.
                        Utility.WriteLog("SOLiShieLog：Excel2013 Version:" + oVerInfo.FileBuildPart);

                        // exeファイルのバージョン番号が所定番号以上なら true
                        if (fileVerPos <= oVerInfo.FileBuildPart)
                        {
                            bRet = true;
                        }
                    }
                }
                // The result is logged for this location whether or not the executable was found.
                Utility.WriteLog("SOLiShieLog：Excel2013 Check:" + bRet.ToString());

                oRegKey.Close();
            }

            // HKLMで見つからなければWow6432NodeのHKLMを検索
            if (!bRet)
            {
                // This runs when the first key is missing or its build is below 4569.
                oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLMWow64, false);
                if (oRegKey != null)
                {
                    Utility.WriteLog("SOLiShieLog：Excel2013 64bit");

                    string strFolder = (string)oRegKey.GetValue(subKey);

                    Utility.WriteLog("SOLiShieLog：Excel2013 Path:" + strFolder);

                    if (File.Exists(strFolder + fileName))
                    {
                        // exeファイル バージョン情報取得
                        FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                        if (oVerInfo != null)
                        {
                            Utility.WriteLog("SOLiShieLog：Excel2013 Version:" + oVerInfo.FileBuildPart);
                            // exeファイルのバージョン番号が所定番号以上なら true
                            if (fileVerPos <= oVerInfo.FileBuildPart)
                            {
                                bRet = true;
                            }
                        }
                    }

                    // The result is logged again for the second location. A log with two Check
                    // lines means both locations were read.
                    Utility.WriteLog("SOLiShieLog：Excel2013 Check:" + bRet.ToString());
                    oRegKey.Close();
                }
            }

            return bRet;
        }
        #endregion

        #region IsInstalledWord
        /// <summary>
        /// Word under key 15.0 with build threshold 4569. Unlike the Excel 2013 check, this one
        /// writes no log lines.
        /// </summary>
        public static bool IsInstalledWord2013SP1()
        {
            bool bRet = false;

            string keyHKLM = @"Software\Microsoft\Office\15.0\Word\InstallRoot";
            string keyHKLMWow64 = @"Software\Wow6432Node\Microsoft\Office\15.0\Word\InstallRoot";
            string subKey = @"Path";
            string fileName = @"WINWORD.exe";

            // Word2013 exelファイルのバージョン番号
            int fileVerPos = 4569;

            // まずHKLMから対象キーを検索
            RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLM, false);
            if (oRegKey != null)
            {
                string strFolder = (string)oRegKey.GetValue(subKey);

                if (File.Exists(strFolder + fileName))
                {
                    // exeファイル バージョン情報取得
                    FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                    if (oVerInfo != null)
                    {
                        // exeファイルのバージョン番号が所定番号以上なら true
                        if (fileVerPos <= oVerInfo.FileBuildPart)
                        {
                            bRet = true;
                        }
                    }
                }
                oRegKey.Close();
            }

            // HKLMで見つからなければWow6432NodeのHKLMを検索
            if (!bRet)
            {
                oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLMWow64, false);
                if (oRegKey != null)
                {
                    string strFolder = (string)oRegKey.GetValue(subKey);

                    if (File.Exists(strFolder + fileName))
                    {
                        // exeファイル バージョン情報取得
                        FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                        if (oVerInfo != null)
                        {
                            // exeファイルのバージョン番号が所定番号以上なら true
                            if (fileVerPos <= oVerInfo.FileBuildPart)
                            {
                                bRet = true;
                            }
                        }
                    }
                    oRegKey.Close();
                }
            }

            return bRet;
        }
        #endregion

        #region IsInstalledExcel
        /// <summary>
        /// Excel under key 16.0 with build threshold 4266. For example, 16.0.4266.1001 passes and
        /// 16.0.4229.0 fails. Every step is logged.
        /// </summary>
        public static bool IsInstalledExcel2016SP1()
        {
            bool bRet = false;

            // Excelの2016
            string keyHKLM = @"Software\Microsoft\Office\16.0\Excel\InstallRoot";
            string keyHKLMWow64 = @"Software\Wow6432Node\Microsoft\Office\16.0\Excel\InstallRoot";
            string subKey = @"Path";
            string fileName = @"Excel.exe";

            // Excel2016 RTM SP1 exelファイルのバージョン番号
            int fileVerPos = 4266;

            // まずHKLMから対象キーを検索
            RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLM, false);
            if (oRegKey != null)
            {
                // These lines go to the log only when Utility.WriteLogKey is true.
                Utility.WriteLog("SOLiShieLog：Excel2016 32bit");

                string strFolder = (string)oRegKey.GetValue(subKey);

                Utility.WriteLog("SOLiShieLog：Excel2016 Path:" + strFolder);

                if (File.Exists(strFolder + fileName))
                {
                    // InteropのためにExcelオブジェクトを生成すると実行に時間がかかる。exeファイルの存在のみを確認する
                    // exeファイル バージョン情報取得
                    FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                    if (oVerInfo != null)
                    {
                        Utility.WriteLog("SOLiShieLog：Excel2016 Version:" + oVerInfo.FileBuildPart);
                        // exeファイルのバージョン番号が所定番号以上なら true
                        if (fileVerPos <= oVerInfo.FileBuildPart)
                        {
                            bRet = true;
                        }
                    }
                }

                Utility.WriteLog("SOLiShieLog：Excel2016 Check:" + bRet.ToString());

                oRegKey.Close();
            }

            // HKLMで見つからなければWow6432NodeのHKLMを検索
            if (!bRet)
            {
                // This runs when the first key is missing or its build is below 4266.
                oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLMWow64, false);
                if (oRegKey != null)
                {
                    Utility.WriteLog("SOLiShieLog：Excel2016 64bit");

                    string strFolder = (string)oRegKey.GetValue(subKey);

                    Utility.WriteLog("SOLiShieLog：Excel2016 Path:" + strFolder);


                    if (File.Exists(strFolder + fileName))
                    {
                        // exeファイル バージョン情報取得
                        FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                        if (oVerInfo != null)
                        {
                            Utility.WriteLog("SOLiShieLog：Excel2016 Version:" + oVerInfo.FileBuildPart);
                            // exeファイルのバージョン番号が所定番号以上なら true
                            if (fileVerPos <= oVerInfo.FileBuildPart)
                            {
                                bRet = true;
                            }
                        }
                    }

                    Utility.WriteLog("SOLiShieLog：Excel2016 Check:" + bRet.ToString());
                    oRegKey.Close();
                }
            }

            return bRet;
        }
        #endregion

        #region IsInstalledWord
        /// <summary>
        /// Word under key 16.0 with build threshold 4266, logged in the same way as Excel 2016.
        /// </summary>
        public static bool IsInstalledWord2016SP1()
        {
            bool bRet = false;

            string keyHKLM = @"Software\Microsoft\Office\16.0\Word\InstallRoot";
            string keyHKLMWow64 = @"Software\Wow6432Node\Microsoft\Office\16.0\Word\InstallRoot";
            string subKey = @"Path";
            string fileName = @"WINWORD.exe";

            // Word2016 RTM SP1 exelファイルのバージョン番号
            int fileVerPos = 4266;

            // まずHKLMから対象キーを検索
            RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLM, false);
            if (oRegKey != null)
            {
                Utility.WriteLog("SOLiShieLog：Word2016 32bit");

                string strFolder = (string)oRegKey.GetValue(subKey);
                Utility.WriteLog("SOLiShieLog：Word2016 Path:" + strFolder);

                if (File.Exists(strFolder + fileName))
                {
                    // exeファイル バージョン情報取得
                    FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                    if (oVerInfo != null)
                    {
                        Utility.WriteLog("SOLiShieLog：Word2016 Version:" + oVerInfo.FileBuildPart);
                        // exeファイルのバージョン番号が所定番号以上なら true
                        if (fileVerPos <= oVerInfo.FileBuildPart)
                        {
                            bRet = true;
                        }
                    }
                }

                Utility.WriteLog("SOLiShieLog：Word2016 Check:" + bRet.ToString());
                oRegKey.Close();
            }

            // HKLMで見つからなければWow6432NodeのHKLMを検索
            if (!bRet)
            {
                // This runs when the first key is missing or its build is below 4266.
                oRegKey = Registry.LocalMachine.OpenSubKey(keyHKLMWow64, false);
                if (oRegKey != null)
                {
                    Utility.WriteLog("SOLiShieLog：Word2016 64it");

                    string strFolder = (string)oRegKey.GetValue(subKey);
                    Utility.WriteLog("SOLiShieLog：Word2016 Path:" + strFolder);

                    if (File.Exists(strFolder + fileName))
                    {
                        // exeファイル バージョン情報取得
                        FileVersionInfo oVerInfo = FileVersionInfo.GetVersionInfo(strFolder + fileName);
                        if (oVerInfo != null)
                        {
                            Utility.WriteLog("SOLiShieLog：Word2016 Version:" + oVerInfo.FileBuildPart);
                            // exeファイルのバージョン番号が所定番号以上なら true
                            if (fileVerPos <= oVerInfo.FileBuildPart)
                            {
                                bRet = true;
                            }
                        }
                    }

                    Utility.WriteLog("SOLiShieLog：Word2016 Check:" + bRet.ToString());
                    oRegKey.Close();
                }
            }

            return bRet;
        }
        #endregion

        #region IsInstalledExcel
        /// <summary>
        /// Only the 2010, 2013 and 2016 Excel checks count here. The 2003 and 2007 checks and all
        /// Word checks are not used.
        /// </summary>
        public static bool IsInstalledExcel()
        {
            bool bRet = OfficeCheck.IsInstalledExcel2010SP1();

            // The checks run from oldest to newest and stop at the first true, so later checks log
            // nothing once an earlier one passes.
            if (!bRet)
            {
                bRet = OfficeCheck.IsInstalledExcel2013SP1();
            }

            if (!bRet)
            {
                bRet = OfficeCheck.IsInstalledExcel2016SP1();
            }

            return bRet;
        }
        #endregion
    }
}
