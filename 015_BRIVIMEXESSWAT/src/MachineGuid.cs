/*
 * Builds a machine identifier of the form "guid + uuid + disk" from three sources. These are the
 * Windows MachineGuid registry value, the WMI product UUID, and the serial numbers of the physical
 * disks that hold SolidWorks installations. Each part is read on its own and logged. Only the disk
 * part catches errors, and it may come back empty. To find disk serials, the code takes the drive
 * letter of each SolidWorks folder listed under both registry views, maps it to a physical drive
 * through WMI partitions, and matches that DeviceID in Win32_DiskDrive.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Management;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT
{
    class MachineGuid
    {
        /// <summary>
        /// Joins the three parts with " + ". An empty part keeps its separators: a guid G, an empty
        /// uuid and a disk D give "G +  + D".
        /// </summary>
        public static string Retrieve()
        {
            Common.Utility.WriteLog("SOLiShieLog：   MachineIDチェック開始");
            string guid = GetMachineGuid();
            Common.Utility.WriteLog("SOLiShieLog：   guid" + guid.ToString());
            string uuid = GetUUID();
            Common.Utility.WriteLog("SOLiShieLog：   uuid" + uuid.ToString());
            string disk = GetDiskID();
            Common.Utility.WriteLog("SOLiShieLog：   disk" + disk.ToString());
            return string.Format("{0} + {1} + {2}", guid, uuid, disk);
        }

        public static string GetMachineGuid()
        {
            // Tries the 64-bit registry view first, then the 32-bit one, and returns an empty
            // string if both are empty, so the result is never null.
            string machineGuid = GetMachineGuid(RegistryView.Registry64);
            if (!string.IsNullOrEmpty(machineGuid))
            {
                return machineGuid;
            }
            machineGuid = GetMachineGuid(RegistryView.Registry32);
            if (!string.IsNullOrEmpty(machineGuid))
            {
                return machineGuid;
            }
            return string.Empty;
        }

        private static string GetMachineGuid(RegistryView registryView)
        {
            string machineGuid = null;
            using (var regBaseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView))
            {
                // ReadSubTree opens the key for reading only.
                using (var registryKey = regBaseKey.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography", RegistryKeyPermissionCheck.ReadSubTree))
                {
                    // A missing value yields the empty-string default, which the caller treats as
                    // not found.
                    var chiperValue = registryKey.GetValue("MachineGuid", string.Empty);
                    if (chiperValue != null)
                    {
                        machineGuid = chiperValue.ToString();
                    }
                }
            }
            return machineGuid;
        }

        private static string GetUUID()
        {
            // Appends the trimmed UUID of each returned row with no separator; no rows give an
            // empty string.
            using (var searcher = new ManagementObjectSearcher("SELECT UUID FROM Win32_ComputerSystemProduct"))
            {
                var sb = new StringBuilder();

                foreach (ManagementObject wmiObject in searcher.Get())
                {
                    sb.Append(wmiObject["UUID"].ToString().Trim());
                }
                return sb.ToString();
            }
        }

        private static string GetDiskID()
        {
            string[] solidWorksDirs = GetSolidWorksInstalledDir();
            Common.Utility.WriteLog("SOLiShieLog：   GetDiskIDチェック開始");
            StringBuilder sb = new StringBuilder();
            try
            {
                List<char> drives = new List<char>();

                foreach (var item in solidWorksDirs)
                {
                    // Takes the path's first character, e.g. 'C' for a folder under C:\.
                    // Duplicates are skipped so each drive is queried once.
                    if (string.IsNullOrEmpty(item)) continue;
                    // SolidWorksインストールディレクトリの最初のディレクトリの頭文字を取得
                    char driveLetter = item[0];

                    if (!drives.Contains(driveLetter))
                    drives.Add(driveLetter);
                }
                Common.Utility.WriteLog("SOLiShieLog：   drives = OK");

                // Serials are appended in the order the drive letters were first seen, with no
                // separators.
                foreach (var item in drives)
                {
                    Common.Utility.WriteLog("SOLiShieLog：   driveLetter開始");

                    string physDisk = getPhysicalDriveIDFrom(item);
                    Common.Utility.WriteLog("SOLiShieLog：         physDisk " + physDisk.ToString());

                    // All disks are listed again for each letter and matched by DeviceID. Two
                    // letters on one physical disk therefore append its serial twice.
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ObjectQuery("SELECT DeviceID, SerialNumber FROM Win32_DiskDrive")))
                    {
                        Common.Utility.WriteLog("SOLiShieLog：         wmiObject in Searcher.Get");
                        foreach (ManagementObject wmiObject in searcher.Get())
                        {
                            if (wmiObject == null)
                            {
                                Common.Utility.WriteLog("SOLiShieLog：      　　　     wmiObject is null");
                            }
                            else
                            {
                                Common.Utility.WriteLog("SOLiShieLog：      　　　     wmiObject is OK");
                            }
                            if (wmiObject["DeviceID"].ToString() == physDisk)
                            {
                                sb.Append(wmiObject["SerialNumber"].ToString().Trim());
                                Common.Utility.WriteLog("SOLiShieLog：      　　　     →SerialNumber");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the scan, and the serials appended before it are kept in the
                // result.
                Common.Utility.WriteLog("SOLiShieLog：      　　　     Exception" + ex.ToString());
            }

            Common.Utility.WriteLog("SOLiShieLog：   GetDiskIDチェック終了");
            return sb.ToString();
        }

        /// <summary>
        /// 논리 드라이브(e.g. "C:")받고, 같은(?) 물리 드라이브의 ID를 반환한다.
        /// <para>물리 드라이브에 파티션이 나뉜 경우는 맨 처음 파티션 헤드가 발견할 수 있는 "0"번 물리 및 DevvceID를 반환.

        /// </summary>
        /// <param name="LogicalDriveLetter">논리 드라이브(대문자)</param>
        /// <returns>DevvceID</returns>
        private static string getPhysicalDriveIDFrom(char LogicalDriveLetter)
        {
            // Follows the logical disk, partition and disk drive links and returns the first
            // DeviceID found. The result is empty when no partition or drive is linked to the
            // letter.
            string physicalDriveID = string.Empty;

            using (var logicalDisk = new ManagementObject("Win32_LogicalDisk='" + LogicalDriveLetter + ":'"))
            {
                foreach (var disk in logicalDisk.GetRelated("Win32_DiskPartition"))
                {
                    foreach (var phisicalDisk in ((ManagementObject)disk).GetRelated("Win32_DiskDrive"))
                    {
                        physicalDriveID = ((ManagementObject)phisicalDisk)["DeviceID"].ToString();
                        break;
                    }
                    if (!string.IsNullOrEmpty(physicalDriveID))
                        break;
                }
            }

            return physicalDriveID;
        }

        /// <summary>
        /// インストールしているSolidWorksのインストール先を取得する(64Bit環境用)
        /// </summary>
        /// <returns>SolidWorksのインストール先ディレクトリ</returns>
        private static string[] GetSolidWorksInstalledDir()
        {
            // Reads both registry views, since 32-bit and 64-bit installs register under different
            // views. Distinct removes paths listed in both.
            string[] retDir1 = GetSolidWorksInstalledDir(RegistryView.Registry64);
            string[] retDir2 = GetSolidWorksInstalledDir(RegistryView.Registry32);

            List<string> ret = new List<string>();
            ret.AddRange(retDir1);
            ret.AddRange(retDir2);

            return ret.Distinct().ToArray();
        }

        private static string[] GetSolidWorksInstalledDir(RegistryView registryView)
        {
            List<string> ret = new List<string>();
            using (var regBaseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView))
            {
                using (var regKey = regBaseKey.OpenSubKey(@"SOFTWARE\SolidWorks", RegistryKeyPermissionCheck.ReadSubTree))
                {
                    if (regKey == null)
                        return ret.ToArray();

                    foreach (var subKeyName in regKey.GetSubKeyNames())
                    {
                        // Reads only subkeys whose name contains SOLIDWORKS, a space and four
                        // digits, in any letter case. The match is not anchored, so extra text
                        // around that pattern still matches.
                        if (Regex.IsMatch(subKeyName, "SOLIDWORKS \\d\\d\\d\\d", RegexOptions.IgnoreCase))
                        {
                            using (var setupKey = regKey.OpenSubKey(string.Format(@"{0}\Setup", subKeyName), RegistryKeyPermissionCheck.ReadSubTree))
                            {

                                // Entries without a folder value are skipped.
                                string instDir = (string)setupKey.GetValue("SolidWorks Folder", string.Empty);
                                if (string.IsNullOrEmpty(instDir)) continue;
                                ret.Add(instDir);

                            }
                        }

                    }
                }
            }

            return ret.ToArray();
        }
    }
}
