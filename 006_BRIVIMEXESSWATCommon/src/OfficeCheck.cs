/*
 * Decides whether a qualifying Excel or Word installation is present by reading an install folder
 * from HKEY_LOCAL_MACHINE, then checking that the executable in that folder exists and that its
 * file build number reaches a minimum fixed in each method. Each version-specific method first
 * looks under the plain Software key and, only if that attempt does not succeed, under the
 * Wow6432Node copy of the same key. It returns true if either attempt passes. The methods share no
 * state, so they can be called in any order. IsInstalledExcel and IsInstalledWord chain the 2010,
 * 2013 and 2016 checks and stop at the first one that succeeds, while the Excel 2013 check and
 * both 2016 checks also write each step to the log through Utility.WriteLog.
 */
using System;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.IO;
using System.Diagnostics;
using ss = SolidWorks.Interop.swconst;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    public static class OfficeCheck
    {
        /// <summary>
        /// Excel2003 SP3以上がインストールされているか
        /// </summary>
        /// <returns>Ture : Excel2003 SP3以上がインストール済み;False : Excel2003 SP3以上がインストールされていない</returns>
        public static bool IsInstalledExcel2003SP3()
        {
            // 戻り値
            bool isInstalled = false;

            // Both keys sit under the Office 11.0 tree. The second one is the same path below
            // Wow6432Node and is opened only when the first yields no passing result.
            string regKey32 = @"Software\Microsoft\Office\11.0\Excel\InstallRoot";
            string regKey64 = @"Software\Wow6432Node\Microsoft\Office\11.0\Excel\InstallRoot";
            // InstallRoot holds the install folder in its Path value. The executable name is
            // appended to that value with no separator added, so the check only finds the file
            // when the stored folder already ends with a backslash.
            string regValueName = "Path";
            string filename = "Excel.exe";
            // Minimum FileBuildPart, which is the third component of the file version. Worked
            // example: a file version of 11.0.8169.0 gives 8169 and passes, while 11.0.8168.0
            // gives 8168 and fails. The major and minor components are never compared here.
            int filebuildpart = 8169;

            Microsoft.Win32.RegistryKey regKey;
            string filePass;

            // 32bit OSレジストリチェック
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey32, false);

            // OpenSubKey with false opens the key read-only and returns null when the key does not
            // exist. In that case this block is skipped and the Wow6432Node attempt runs instead.
            if (regKey != null)
            {
                // The Path value is read as a string and used directly as a folder prefix for the
                // executable name.
                filePass = (string)regKey.GetValue(regValueName);

                // File.Exists returns false instead of throwing when the path is missing or cannot
                // be checked, so a stale registry entry simply leaves isInstalled false.
                if (File.Exists(filePass + filename))
                {
                    // The version is taken from the executable's own version resource, not from
                    // the registry, so a patched file is judged by its real build.
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                    if (fileVer != null)
                    {
                        // The comparison is inclusive: a build exactly equal to the minimum counts
                        // as installed.
                        if (fileVer.FileBuildPart >= filebuildpart)
                        {
                            isInstalled = true;
                        }
                    }
                }
                // The key is closed on this path whether or not the version passed, before regKey
                // is reused for the second lookup.
                regKey.Close();
            }
            // The second lookup runs only when the first did not succeed. On a machine with both
            // keys, the Wow6432Node entry is consulted only if the plain key's executable is
            // missing or older than the minimum.
            if (isInstalled == false)
            {
                //64bit OSレジストリチェック
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey64, false);

                if (regKey != null)
                {
                    filePass = (string)regKey.GetValue(regValueName);

                    if (File.Exists(filePass + filename))
                    {
                        FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                        if (fileVer != null)
                        {
                            if (fileVer.FileBuildPart >= filebuildpart)
                            {
                                isInstalled = true;
                            }
                        }
                    }
                    regKey.Close();
                }
            }
            // True when either registry location led to an executable at or above the minimum
            // build; false when neither key exists, neither file exists, or both builds are too
            // low.
            return isInstalled;
        }

        /// <summary>
        /// Word2003 SP3以上がインストールされているか
        /// </summary>
        /// <returns>Ture : Word2003 SP3以上がインストール済み;False : Word2003 SP3以上がインストールされていない</returns>
        public static bool IsInstalledWord2003SP3()
        {
            // 戻り値
            bool isInstalled = false;

            // Same two-step lookup as the Excel 2003 check. Only the application folder in the key
            // path and the executable name differ; the build threshold is the same.
            string regKey32 = @"Software\Microsoft\Office\11.0\Word\InstallRoot";
            string regKey64 = @"Software\Wow6432Node\Microsoft\Office\11.0\Word\InstallRoot";
            string regValueName = "Path";
            // Windows file name matching is case-insensitive by default, so the upper-case WINWORD
            // stem still matches the file however it is cased on disk.
            string filename = "WINWORD.exe";
            // Same minimum as the Excel 2003 check, so both applications must reach build 8169
            // under the 11.0 keys.
            int filebuildpart = 8169;

            Microsoft.Win32.RegistryKey regKey;
            string filePass;

            // 32bit OSレジストリチェック
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey32, false);

            if (regKey != null)
            {
                filePass = (string)regKey.GetValue(regValueName);

                // A Path value that does not point at a folder containing the executable leads
                // here to false, and the 64-bit key is then tried.
                if (File.Exists(filePass + filename))
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                    if (fileVer != null)
                    {
                        if (fileVer.FileBuildPart >= filebuildpart)
                        {
                            isInstalled = true;
                        }
                    }
                }
                regKey.Close();
            }
            // Reached with false both when the plain key is missing and when it exists but fails
            // the file or build test.
            if (isInstalled == false)
            {
                //64bit OSレジストリチェック
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey64, false);

                if (regKey != null)
                {
                    filePass = (string)regKey.GetValue(regValueName);

                    if (File.Exists(filePass + filename))
                    {
                        FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                        if (fileVer != null)
                        {
                            if (fileVer.FileBuildPart >= filebuildpart)
                            {
                                isInstalled = true;
                            }
                        }
                    }
                    regKey.Close();
                }
            }
            return isInstalled;
        }



        /// <summary>
        /// Excel2007 SP2以上がインストールされているか
        /// </summary>
        /// <returns>Ture : Excel2007 SP2以上がインストール済み;False : Excel2007 SP2以上がインストールされていない</returns>
        public static bool IsInstalledExcel2007SP2()
        {
            // 戻り値
            bool isInstalled = false;

            // Office 12.0 keys. Otherwise the lookup, fallback and comparison repeat the 11.0
            // checks step for step.
            string regKey32 = @"Software\Microsoft\Office\12.0\Excel\InstallRoot";
            string regKey64 = @"Software\Wow6432Node\Microsoft\Office\12.0\Excel\InstallRoot";
            string regValueName = "Path";
            string filename = "Excel.exe";
            // Threshold compared against the executable's FileBuildPart. For example, a file
            // version of 12.0.6425.1000 yields 6425 and passes, while build 6424 fails.
            int filebuildpart = 6425;

            Microsoft.Win32.RegistryKey regKey;
            string filePass;

            // 32bit OSレジストリチェック
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey32, false);

            if (regKey != null)
            {
                filePass = (string)regKey.GetValue(regValueName);

                if (File.Exists(filePass + filename))
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                    if (fileVer != null)
                    {
                        if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2007SP2'
                        {
                            isInstalled = true;
                        }
                    }
                }
                regKey.Close();
            }
            // The Wow6432Node key is tried only after the plain 12.0 key has failed to produce a
            // passing executable.
            if (isInstalled == false)
            {
                //64bit OSレジストリチェック
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey64, false);

                if (regKey != null)
                {
                    filePass = (string)regKey.GetValue(regValueName);

                    if (File.Exists(filePass + filename))
                    {
                        FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                        if (fileVer != null)
                        {
                            if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2007SP2'
                            {
                                isInstalled = true;
                            }
                        }
                    }
                    regKey.Close();
                }
            }
            // Returns the combined result of the two lookups; no exception handling surrounds the
            // registry or file calls.
            return isInstalled;
        }

        /// <summary>
        /// Word2007 SP2以上がインストールされているか
        /// </summary>
        /// <returns>Ture : Word2007 SP2以上がインストール済み;False : Word2007 SP2以上がインストールされていない</returns>
        public static bool IsInstalledWord2007SP2()
        {
            // 戻り値
            bool isInstalled = false;

            // Word counterpart of the Excel 2007 check: the same 12.0 tree and the same 6425
            // minimum, applied to WINWORD.exe.
            string regKey32 = @"Software\Microsoft\Office\12.0\Word\InstallRoot";
            string regKey64 = @"Software\Wow6432Node\Microsoft\Office\12.0\Word\InstallRoot";
            string regValueName = "Path";
            string filename = "WINWORD.exe";
            int filebuildpart = 6425;

            Microsoft.Win32.RegistryKey regKey;
            string filePass;

            // 32bit OSレジストリチェック
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey32, false);

            if (regKey != null)
            {
                filePass = (string)regKey.GetValue(regValueName);

                // The folder is read from the Word InstallRoot, so an Excel-only install never
                // satisfies this test even when it is at the same build.
                if (File.Exists(filePass + filename))
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                    if (fileVer != null)
                    {
                        if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2007SP2'
                        {
                            isInstalled = true;
                        }
                    }
                }
                regKey.Close();
            }
            // Fallback to the Wow6432Node key under the same condition as the other checks.
            if (isInstalled == false)
            {
                //64bit OSレジストリチェック
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey64, false);

                if (regKey != null)
                {
                    filePass = (string)regKey.GetValue(regValueName);

                    if (File.Exists(filePass + filename))
                    {
                        FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                        if (fileVer != null)
                        {
                            if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2007SP2'
                            {
                                isInstalled = true;
                            }
                        }
                    }
                    regKey.Close();
                }
            }
            return isInstalled;
        }

        /// <summary>
        /// Excel2010 SP1以上がインストールされているか
        /// </summary>
        /// <returns>Ture : Excel2010 SP1以上がインストール済み;False : Excel2010 SP1以上がインストールされていない</returns>
        public static bool IsInstalledExcel2010SP1()
        {
            // 戻り値
            bool isInstalled = false;

            // Office 14.0 keys. This check is the first step of IsInstalledExcel, so it runs on
            // every call to that method.
            string regKey32 = @"Software\Microsoft\Office\14.0\Excel\InstallRoot";
            string regKey64 = @"Software\Wow6432Node\Microsoft\Office\14.0\Excel\InstallRoot";
            string regValueName = "Path";
            string filename = "Excel.exe";
            // Minimum build for the 14.0 check. A 14.0 executable with FileBuildPart 6024 or
            // higher passes; anything lower falls through to the next check in IsInstalledExcel.
            int filebuildpart = 6024;

            Microsoft.Win32.RegistryKey regKey;
            string filePass;

            // 32bit OSレジストリチェック
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey32, false);

            if (regKey != null)
            {
                filePass = (string)regKey.GetValue(regValueName);

                if (File.Exists(filePass + filename))
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                    if (fileVer != null)
                    {
                        if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2010SP1'
                        {
                            isInstalled = true;
                        }
                    }
                }
                regKey.Close();
            }
            // Only when the plain 14.0 key gave no passing result is the Wow6432Node key opened.
            if (isInstalled == false)
            {
                //64bit OSレジストリチェック
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey64, false);

                if (regKey != null)
                {
                    filePass = (string)regKey.GetValue(regValueName);

                    if (File.Exists(filePass + filename))
                    {
                        FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                        if (fileVer != null)
                        {
                            if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2010SP1'
                            {
                                isInstalled = true;
                            }
                        }
                    }
                    regKey.Close();
                }
            }
            return isInstalled;
        }

        /// <summary>
        /// Word2010 SP1以上がインストールされているか
        /// </summary>
        /// <returns>Ture : Word2010 SP1以上がインストール済み;False : Word2010 SP1以上がインストールされていない</returns>
        public static bool IsInstalledWord2010SP1()
        {
            // 戻り値
            bool isInstalled = false;

            // Word version of the 14.0 check, with the same 6024 minimum. It is the first step of
            // IsInstalledWord.
            string regKey32 = @"Software\Microsoft\Office\14.0\Word\InstallRoot";
            string regKey64 = @"Software\Wow6432Node\Microsoft\Office\14.0\Word\InstallRoot";
            string regValueName = "Path";
            string filename = "WINWORD.exe";
            int filebuildpart = 6024;

            Microsoft.Win32.RegistryKey regKey;
            string filePass;

            // 32bit OSレジストリチェック
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey32, false);

            if (regKey != null)
            {
                filePass = (string)regKey.GetValue(regValueName);

                if (File.Exists(filePass + filename))
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                    if (fileVer != null)
                    {
                        if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2010SP1'
                        {
                            isInstalled = true;
                        }
                    }
                }
                regKey.Close();
            }
            // The second lookup mirrors the first with the Wow6432Node path.
            if (isInstalled == false)
            {
                //64bit OSレジストリチェック
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey64, false);

                if (regKey != null)
                {
                    filePass = (string)regKey.GetValue(regValueName);

                    if (File.Exists(filePass + filename))
                    {
                        FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                        if (fileVer != null)
                        {
                            if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2010SP1'
                            {
                                isInstalled = true;
                            }
                        }
                    }
                    regKey.Close();
                }
            }
            return isInstalled;
        }

        /// <summary>
        /// Excel2013 SP1以上がインストールされているか
        /// </summary>
        /// <returns>Ture : Excel2013 SP1以上がインストール済み;False : Excel2013 SP1以上がインストールされていない</returns>
        public static bool IsInstalledExcel2013SP1()
        {
            // 戻り値
            bool isInstalled = false;

            // Office 15.0 keys. Unlike the Word 2013 check, this method logs the key it found, the
            // path, the build and the outcome for each of the two attempts.
            string regKey32 = @"Software\Microsoft\Office\15.0\Excel\InstallRoot";
            string regKey64 = @"Software\Wow6432Node\Microsoft\Office\15.0\Excel\InstallRoot";
            string regValueName = "Path";
            string filename = "Excel.exe";
            // Minimum FileBuildPart for the 15.0 executable. For example, a build of 4569 passes,
            // while 4420 is logged and then rejected.
            int filebuildpart = 4569;

            Microsoft.Win32.RegistryKey regKey;
            string filePass;

            // 32bit OSレジストリチェック
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey32, false);

            if (regKey != null)
            {
                // Logged only when the plain key exists, so a missing key leaves no 32-bit line in
                // the log.
                Utility.WriteLog("SOLiShieLog：Excel2013 32bit");

                filePass = (string)regKey.GetValue(regValueName);
                // The raw Path value is logged before the file check, which shows what folder the
                // executable name was appended to.
                Utility.WriteLog("SOLiShieLog：Excel2013 32bit:" + filePass);

                if (File.Exists(filePass + filename))
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                    if (fileVer != null)
                    {
                        // The build number is logged before the comparison, so the log shows the
                        // value that caused a rejection.
                        Utility.WriteLog("SOLiShieLog：Excel2013 Version:" + fileVer.FileBuildPart);

                        if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2013SP1'
                        {
                            isInstalled = true;
                        }
                    }
                }
                // The outcome is logged after the file and version tests, including when the file
                // was not found.
                Utility.WriteLog("SOLiShieLog：Excel2013 Check:" + isInstalled.ToString());
                regKey.Close();
            }
            // Falls back to the Wow6432Node 15.0 key only when the first attempt did not succeed.
            if (isInstalled == false)
            {
                //64bit OSレジストリチェック
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey64, false);

                if (regKey != null)
                {
                    Utility.WriteLog("SOLiShieLog：Excel2013 64bit");

                    filePass = (string)regKey.GetValue(regValueName);
                    Utility.WriteLog("SOLiShieLog：Excel2013 Path:" + filePass);

                    if (File.Exists(filePass + filename))
                    {
                        FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                        if (fileVer != null)
                        {
                            Utility.WriteLog("SOLiShieLog：Excel2013 Version:" + fileVer.FileBuildPart);

                            if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2013SP1'
                            {
                                isInstalled = true;
                            }
                        }
                    }
                    // Second outcome line. When both keys exist and the first fails, the log holds
                    // two Check lines, the later one for this key.
                    Utility.WriteLog("SOLiShieLog：Excel2013 Check:" + isInstalled.ToString());
                    regKey.Close();
                }
            }
            return isInstalled;
        }

        /// <summary>
        /// Word2013 SP1以上がインストールされているか
        /// </summary>
        /// <returns>Ture : Word2013 SP1以上がインストール済み;False : Word2013 SP1以上がインストールされていない</returns>
        public static bool IsInstalledWord2013SP1()
        {
            // 戻り値
            bool isInstalled = false;

            // Word 2013 check with the same 15.0 keys and 4569 minimum as the Excel 2013 check,
            // but it writes nothing to the log.
            string regKey32 = @"Software\Microsoft\Office\15.0\Word\InstallRoot";
            string regKey64 = @"Software\Wow6432Node\Microsoft\Office\15.0\Word\InstallRoot";
            string regValueName = "Path";
            string filename = "WINWORD.exe";
            int filebuildpart = 4569;

            Microsoft.Win32.RegistryKey regKey;
            string filePass;

            // 32bit OSレジストリチェック
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey32, false);

            if (regKey != null)
            {
                filePass = (string)regKey.GetValue(regValueName);

                if (File.Exists(filePass + filename))
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                    if (fileVer != null)
                    {
                        if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2013SP1'
                        {
                            isInstalled = true;
                        }
                    }
                }
                regKey.Close();
            }
            // The Wow6432Node attempt runs under the same condition as in the Excel 2013 check.
            if (isInstalled == false)
            {
                //64bit OSレジストリチェック
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey64, false);

                if (regKey != null)
                {
                    filePass = (string)regKey.GetValue(regValueName);

                    if (File.Exists(filePass + filename))
                    {
                        FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                        if (fileVer != null)
                        {
                            if (fileVer.FileBuildPart >= filebuildpart)    //FileBuildPart='2013SP1'
                            {
                                isInstalled = true;
                            }
                        }
                    }
                    regKey.Close();
                }
            }
            return isInstalled;
        }

        /// <summary>
        /// Checks the Office 16.0 Excel key and executable against a minimum build, logging each
        /// step. It is the last step of IsInstalledExcel.
        /// </summary>
        public static bool IsInstalledExcel2016()
        {
            // 戻り値
            bool isInstalled = false;

            // 16.0 install-root keys, read in the same plain-then-Wow6432Node order as the older
            // checks.
            string regKey32 = @"Software\Microsoft\Office\16.0\Excel\InstallRoot";
            string regKey64 = @"Software\Wow6432Node\Microsoft\Office\16.0\Excel\InstallRoot";
            string regValueName = "Path";
            string filename = "Excel.exe";
            // Minimum FileBuildPart for the 16.0 Excel executable. Any build from 4266 upward
            // passes, so later builds under the same 16.0 key also return true.
            int filebuildpart = 4266;

            Microsoft.Win32.RegistryKey regKey;
            string filePass;

            // 32bit OSレジストリチェック
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey32, false);

            if (regKey != null)
            {
                // Marks in the log that the plain 16.0 key exists, before its Path value is read.
                Utility.WriteLog("SOLiShieLog：Excel2016 32bit");

                filePass = (string)regKey.GetValue(regValueName);
                Utility.WriteLog("SOLiShieLog：Excel2016 Path:" + filePass);

                if (File.Exists(filePass + filename))
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                    if (fileVer != null)
                    {
                        Utility.WriteLog("SOLiShieLog：Excel2016 Version:" + fileVer.FileBuildPart);

                        if (fileVer.FileBuildPart >= filebuildpart)
                        {
                            isInstalled = true;
                        }
                    }
                }
                // Logged whether or not the executable was found, so each attempt that opened a
                // key leaves one Check line.
                Utility.WriteLog("SOLiShieLog：Excel2016 Check:" + isInstalled.ToString());
                regKey.Close();
            }
            if (isInstalled == false)
            {
                //64bit OSレジストリチェック
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey64, false);

                // Only reached when the plain-key attempt is absent or failed; the same log
                // sequence then repeats for the Wow6432Node key.
                if (regKey != null)
                {
                    Utility.WriteLog("SOLiShieLog：Excel2016 64bit");

                    filePass = (string)regKey.GetValue(regValueName);
                    Utility.WriteLog("SOLiShieLog：Excel2016 Path:" + filePass);

                    if (File.Exists(filePass + filename))
                    {
                        FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                        if (fileVer != null)
                        {
                            Utility.WriteLog("SOLiShieLog：Excel2016 Version:" + fileVer.FileBuildPart);

                            if (fileVer.FileBuildPart >= filebuildpart)
                            {
                                isInstalled = true;
                            }
                        }
                    }
                    Utility.WriteLog("SOLiShieLog：Excel2016 Check:" + isInstalled.ToString());
                    regKey.Close();
                }
            }
            return isInstalled;
        }

        /// <summary>
        /// Word counterpart of the 16.0 Excel check, with the same keys below the Word folder and
        /// the same 4266 minimum. It logs each step and is the last step of IsInstalledWord.
        /// </summary>
        public static bool IsInstalledWord2016()
        {
            // 戻り値
            bool isInstalled = false;

            string regKey32 = @"Software\Microsoft\Office\16.0\Word\InstallRoot";
            string regKey64 = @"Software\Wow6432Node\Microsoft\Office\16.0\Word\InstallRoot";
            string regValueName = "Path";
            string filename = "WINWORD.exe";
            // Same threshold as the Excel 2016 check. For example, a WINWORD.exe with
            // FileBuildPart 4266 or higher passes.
            int filebuildpart = 4266;

            Microsoft.Win32.RegistryKey regKey;
            string filePass;

            // 32bit OSレジストリチェック
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey32, false);

            if (regKey != null)
            {
                Utility.WriteLog("SOLiShieLog：Word2016 32bit");

                filePass = (string)regKey.GetValue(regValueName);
                Utility.WriteLog("SOLiShieLog：Word2016 Path:" + filePass);

                if (File.Exists(filePass + filename))
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                    if (fileVer != null)
                    {
                        Utility.WriteLog("SOLiShieLog：Word2016 Version:" + fileVer.FileBuildPart);

                        if (fileVer.FileBuildPart >= filebuildpart)
                        {
                            isInstalled = true;
                        }
                    }
                }
                Utility.WriteLog("SOLiShieLog：Word2016 Check:" + isInstalled.ToString());
                regKey.Close();
            }
            if (isInstalled == false)
            {
                //64bit OSレジストリチェック
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey64, false);

                if (regKey != null)
                {
                    // Logged once the Wow6432Node Word key has opened, before its Path value is
                    // read.
                    Utility.WriteLog("SOLiShieLog：Word2016 64it");

                    filePass = (string)regKey.GetValue(regValueName);
                    Utility.WriteLog("SOLiShieLog：Word2016 Path:" + filePass);

                    if (File.Exists(filePass + filename))
                    {
                        FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(filePass + filename);

                        if (fileVer != null)
                        {
                            Utility.WriteLog("SOLiShieLog：Word2016 Version:" + fileVer.FileBuildPart);

                            if (fileVer.FileBuildPart >= filebuildpart)
                            {
                                isInstalled = true;
                            }
                        }
                    }
                    Utility.WriteLog("SOLiShieLog：Word2016 Check:" + isInstalled.ToString());
                    regKey.Close();
                }
            }
            return isInstalled;
        }

        /// <summary>
        /// Excelがインストールされているか
        /// </summary>
        /// <returns>Ture : Excel2010SP1以上がインストール済み;False : Excel2010SP1以上がインストールされていない</returns>
        public static bool IsInstalledExcel()
        {
            // 戻り値
            bool isInstalled = false;

            // Tries the 14.0, 15.0 and 16.0 checks in that order and stops at the first one that
            // returns true. The 11.0 and 12.0 checks are not consulted, so a machine with only
            // those installs gets false.
            if (!isInstalled)
            {
                //Excel2010SP1以降がインストールされているか
                isInstalled = IsInstalledExcel2010SP1();
                // Worked example: with only the 15.0 Excel key present at build 4569, the 14.0
                // check returns false, the 15.0 check returns true, and the 16.0 check is never
                // called.
                if (!isInstalled)
                {
                    //Excel2013SP1以降がインストールされているか
                    isInstalled = IsInstalledExcel2013SP1();
                    // The 16.0 check runs only when both earlier checks failed, so its log lines
                    // appear only in that case.
                    if (!isInstalled)
                    {
                        //Excel2016以降がインストールされているか
                        isInstalled = IsInstalledExcel2016();
                    }
                }
            }
            // True as soon as any one of the three checks passes; false only after all three have
            // failed.
            return isInstalled;
        }

        /// <summary>
        /// Wordがインストールされているか
        /// </summary>
        /// <returns>Ture : Word2010SP1以上がインストール済み;False : Word2010SP1以上がインストールされていない</returns>
        public static bool IsInstalledWord()
        {
            // 戻り値
            bool isInstalled = false;

            // Same chain as IsInstalledExcel for Word: the 14.0 check first, then 15.0, then 16.0,
            // stopping at the first success. The 11.0 and 12.0 Word checks are not used.
            if (!isInstalled)
            {
                //Word2010SP1以降がインストールされているか
                isInstalled = IsInstalledWord2010SP1();
                if (!isInstalled)
                {
                    //Word2013SP1以降がインストールされているか
                    isInstalled = IsInstalledWord2013SP1();
                    if (!isInstalled)
                    {
                        //Word2016以降がインストールされているか
                        isInstalled = IsInstalledWord2016();
                    }
                }
            }
            // Because the 15.0 Word check does not log, the log shows Word lines only when the
            // chain reaches the 16.0 check.
            return isInstalled;
        }
    }
}
