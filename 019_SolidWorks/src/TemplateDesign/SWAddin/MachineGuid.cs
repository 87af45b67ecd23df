/*
 * Builds one identifying string for the computer by joining three values: the Windows MachineGuid
 * registry value, the WMI system product UUID, and the serial numbers of the physical disks that
 * hold SolidWorks install folders. Registry reads try the 64-bit view first and then the 32-bit
 * view. The disk serials come from a chain of steps: install folders listed in the registry, then
 * their drive letters, then the physical drive found through WMI partition links, then the
 * matching Win32_DiskDrive serial. All members are static and share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using TemplateDesign.Common;

namespace TemplateDesign.SWAddin
{
    /// <summary>
    /// Holds only static methods and keeps no fields, so every call reads the registry and WMI
    /// again.
    /// </summary>
    class MachineGuid
    {
        public static string Retrieve()
        {
            string machineGuid = MachineGuid.GetMachineGuid();
            string uUID = MachineGuid.GetUUID();
            string diskID = MachineGuid.GetDiskID();

            // Any part may be empty and the separators stay, so a machine with no disk serial
            // gives "G + U + ", which still has two " + " separators.
            return string.Format("{0} + {1} + {2}", machineGuid, uUID, diskID);
        }

        /// <summary>
        /// Returns the first non-empty result, trying the 64-bit view before the 32-bit view, and
        /// returns an empty string if both are empty.
        /// </summary>
        public static string GetMachineGuid()
        {
            string strResult = GetMachineGuid(RegistryView.Registry64);
            if (!string.IsNullOrEmpty(strResult))
            {
                return strResult;
            }

            strResult = GetMachineGuid(RegistryView.Registry32);
            if (!string.IsNullOrEmpty(strResult))
            {
                return strResult;
            }

            return string.Empty;
        }

        private static string GetMachineGuid(RegistryView registryView)
        {
            string strResult = null;
            using (RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView))
            {
                using (RegistryKey localKeyC = localKey.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography", RegistryKeyPermissionCheck.ReadSubTree))
                {
                    // The string.Empty default makes a missing value come back as "", which the
                    // caller treats the same as not found.
                    object oMachineGuid = localKeyC.GetValue("MachineGuid", string.Empty);
                    if (oMachineGuid != null)
                    {
                        strResult = oMachineGuid.ToString();
                    }
                }
            }

            return strResult;
        }

        /// <summary>
        /// UUID
        /// </summary>
        private static string GetUUID()
        {
            using (var query = new ManagementObjectSearcher("SELECT UUID FROM Win32_ComputerSystemProduct"))
            {
                StringBuilder hash = new StringBuilder();

                // The trimmed UUID of each returned object is appended with no separator between
                // them.
                foreach (var wmiObject in query.Get())
                {
                    hash.Append(wmiObject["UUID"].ToString().Trim());
                }

                return hash.ToString();
            }
        }

        /// <summary>
        /// パスにあるボリュームシリアル番号から物理ディスクIDを特定し、シリアル番号を取得する
        /// </summary>
        private static string GetDiskID()
        {
            var slwInstalDirs = MachineGuid.GetSolidWorksInstalledDir();
            Cls_Utility.WriteLog("SOLiShieLog：   GetDiskIDチェック開始");
            StringBuilder hash = new StringBuilder();

            try
            {
                // Collects each drive letter once, in first-seen order, so "C:\Program Files\SW"
                // and "C:\SW" together add 'C' only once.
                List<char> drives = new List<char>();

                foreach (string slwInstall in slwInstalDirs)
                {
                    if (!string.IsNullOrEmpty(slwInstall))
                    {
                        // The first character of the install path is taken as the drive letter.
                        var driveLetter = slwInstall[0];

                        if (!drives.Contains(driveLetter))
                        {
                            drives.Add(driveLetter);
                        }
                    }
                }

                Cls_Utility.WriteLog("SOLiShieLog：   drives = OK");

                foreach (var driveLetter in drives)
                {
                    Cls_Utility.WriteLog("SOLiShieLog：   driveLetter開始");
                    //論理ドライブのデバイスIDが含まれているPhysicalDriveを特定します
                    string physDisk = getPhysicalDriveIDFrom(driveLetter);
                    Cls_Utility.WriteLog("SOLiShieLog：         physDisk " + physDisk.ToString());

                    // All disk drives are listed again for each letter, and the serial of every
                    // drive whose DeviceID equals physDisk is appended. Two letters on the same
                    // physical disk therefore append that serial twice.
                    using (var Searcher = new ManagementObjectSearcher("SELECT DeviceID, SerialNumber FROM Win32_DiskDrive"))
                    {
                        Cls_Utility.WriteLog("SOLiShieLog：         wmiObject in Searcher.Get");
                        foreach (var wmiObject in Searcher.Get())
                        {
                            if (wmiObject == null)
                            {
                                Cls_Utility.WriteLog("SOLiShieLog：      　　　     wmiObject is null");
                            }
                            else
                            {
                                Cls_Utility.WriteLog("SOLiShieLog：      　　　     wmiObject is OK");
                            }
                            
                            if (wmiObject["DeviceID"].ToString() == physDisk)
                            {
                                hash.Append(wmiObject["SerialNumber"].ToString().Trim());
                                Cls_Utility.WriteLog("SOLiShieLog：      　　　     →SerialNumber");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop over the remaining drives, but serials appended
                // before it are kept and still returned.
                Cls_Utility.WriteLog("SOLiShieLog：      　　　     Exception" + ex.ToString());
            }

            Cls_Utility.WriteLog("SOLiShieLog：   GetDiskIDチェック終了");
            // Serials are joined with no separator, and the result is empty when no drive matched.
            return hash.ToString();
        }

        /// <summary>
        /// 論理ドライブのデバイスIDが含まれているPhysicalDriveを特定します
        /// </summary>
        private static string getPhysicalDriveIDFrom(char LogicalDriveLetter)
        {
            string physicalDriveID = string.Empty;
            // Builds a WMI object path such as Win32_LogicalDisk='C:' and follows its associations
            // to partitions and then to disk drives.
            using (ManagementObject objLogicalDisk = new ManagementObject(@"Win32_LogicalDisk='" + LogicalDriveLetter + @":'"))
            {
                foreach (var objLD2P in objLogicalDisk.GetRelated("Win32_DiskPartition"))
                {

                    foreach (var objP2PhyD in ((ManagementObject)objLD2P).GetRelated("Win32_DiskDrive"))
                    {

                        physicalDriveID = ((ManagementObject)objP2PhyD)["DeviceID"].ToString();

                        // Only the first disk drive linked to a partition is used.
                        break;

                    }
                    // Stops at the first partition that yields a drive ID; if none does, the
                    // method returns an empty string.
                    if (!string.IsNullOrEmpty(physicalDriveID))

                        break;

                }
            }

            return physicalDriveID;

        }

        /// <summary>
        /// SolidWorksのインストールディレクトリを取得します。
        /// </summary>
        private static string[] GetSolidWorksInstalledDir()
        {
            // Both registry views are read and combined with 64-bit entries first. Distinct then
            // drops paths that appear in both views with exactly the same text.
            string[] slwInstalDir64 = MachineGuid.GetSolidWorksInstalledDir(RegistryView.Registry64);
            string[] slwInstalDir32 = MachineGuid.GetSolidWorksInstalledDir(RegistryView.Registry32);

            List<string> results = new List<string>();
            results.AddRange(slwInstalDir64);
            results.AddRange(slwInstalDir32);

            return results.Distinct().ToArray();

        }

        private static string[] GetSolidWorksInstalledDir(RegistryView registryView)
        {
            List<string> results = new List<string>();
            using (RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView))
            {
                using (RegistryKey localKeySW = localKey.OpenSubKey("SOFTWARE\\SolidWorks", RegistryKeyPermissionCheck.ReadSubTree))
                {
                    // If the SolidWorks key is absent from this view, an empty array is returned
                    // rather than null.
                    if (localKeySW == null)
                    {
                        return results.ToArray();
                    }

                    foreach (string subKey in localKeySW.GetSubKeyNames())
                    {
                        // The pattern is unanchored and case-insensitive, so any key name
                        // containing "SOLIDWORKS " followed by four digits matches, such as
                        // "SOLIDWORKS 2020".
                        if (Regex.IsMatch(subKey, @"SOLIDWORKS \d\d\d\d", RegexOptions.IgnoreCase))
                        {
                            using (RegistryKey subKeySW = localKeySW.OpenSubKey(string.Format(@"{0}\Setup", subKey), RegistryKeyPermissionCheck.ReadSubTree))
                            {
                                // Versions without a Setup subkey are skipped.
                                if (subKeySW == null)
                                {
                                    continue;
                                }

                                string strPath = (string)subKeySW.GetValue("SolidWorks Folder", string.Empty);

                                // A missing "SolidWorks Folder" value falls back to the empty
                                // default and is skipped, so only non-empty paths are returned.
                                if (string.IsNullOrEmpty(strPath))
                                {
                                    continue;
                                }

                                results.Add(strPath);
                            }
                        }
                    }
                }
            }

            return results.ToArray();
        }
    }
}
