/*
 * Decides whether the add-in may run by reading one license file from basePath and checking it
 * against this machine and this SolidWorks install. Validate takes the first file present in the
 * order License.txt, TrialLicense.txt, TemporaryLicense.txt, SWATLicense.txt. It compares that
 * file with the registry serial number, the machine GUID, a network adapter address, the running
 * SolidWorks major version and the license dates. FunctionRestrictions and MachineRestrictions
 * parse XML fragments stored in license table cells. Results go into instance fields that the
 * properties and IsAllow report; until Validate runs, IsLicensed is false and IsAllow returns true
 * for every name.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorksTools;
using SolidWorksTools.File;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.License;
using System.IO;

using XmlCommon = BRIVIMEX.ES.SWAT.Common;
using System.Xml;

namespace BRIVIMEX.ES.SWAT
{
    internal class LicenseChecker
    {
        /// <summary>
        /// Title used for every message box this class shows through Common.Message.
        /// </summary>
        const string APP_NAME = "License";

        /// <summary>
        /// Each file name is joined to basePath with a backslash. Validate tests them in the order
        /// License, Trial, Temporary, SWAT, which differs from the order declared here.
        /// </summary>
        const string LICENSE_FILE_NAME = "License.txt";
        const string TEMPORARY_LICENSE_FILE_NAME = "TemporaryLicense.txt";
        const string TRIAL_LICENSE_FILE_NAME = "TrialLicense.txt";
        /// <summary>
        /// HKLM locations read by GetSerialNo. The second subkey and value are tried only when the
        /// first subkey cannot be opened.
        /// </summary>
        const string SERIAL_REG_SUBKEY_NAME = @"SOFTWARE\SolidWorks\Security";
        const string SERIAL_REG_KEY_NAME = "Serial Number";
        const string SERIAL_REG_SUBKEY_NAME2 = @"SOFTWARE\SolidWorks\Licenses\Serial Numbers";
        const string SERIAL_REG_KEY_NAME2 = "SolidWorks";

        const int MARGIN_DAYS = 60; //期限を超えても使用可能日数

        private const string SWAT_LICENSE_FILE_NAME = "SWATLicense.txt";

        /// <summary>
        /// Used only to ask SolidWorks for its revision number during the version check.
        /// </summary>
        private SldWorks swApp;
        string basePath = "";

        private string NOT_LICENSED_MESSAGE = Properties.Resources.NOT_LICENSED_MESSAGE;

        /// <summary>
        /// Kept between calls on the same instance. Several failure branches in Validate show an
        /// error and return only while this is still false. Once an earlier call set it to true,
        /// those branches fall through without a message.
        /// </summary>
        private bool isLicensed;
        private bool isTrialLicense;
        /// <summary>
        /// Set to true only when the license end date has passed but the MARGIN_DAYS grace period
        /// has not. Nothing here sets it back to false.
        /// </summary>
        private bool extrLicense = false;
        /// <summary>
        /// Stays null unless a six-column license has function restriction enabled. IsAllow and
        /// CheckAllowCount treat null as no restriction at all.
        /// </summary>
        private Dictionary<string, FunctionItem> allowFuncDic;
        /// <summary>
        /// For License.txt these are set with the "yyyy/MM/dd" format; for the trial file they hold
        /// the text built by FromTrialLicense and ToTrialLicense. The SWAT path does not set them.
        /// </summary>
        private string licensedFrom = "";
        private string licensedTo = "";

        /// <summary>
        /// _basePath is the folder searched for the license files. The path strings are built with
        /// a literal backslash after it.
        /// </summary>
        public LicenseChecker(SldWorks _swApp, string _basePath)
        {
            this.swApp = _swApp;
            this.basePath = _basePath;
        }

        /// <summary>
        /// Checks the first license file found, in the order License, Trial, Temporary, SWAT. It
        /// sets isLicensed, isTrialLicense, extrLicense, allowFuncDic and the date strings. Every
        /// failure it detects is shown to the user, followed by an early return; nothing reports
        /// failure back to the caller except the fields.
        /// </summary>
        public void Validate()
        {
            // Filled only on the trial path and copied into licensedFrom and licensedTo by the
            // final block.
            string fromDate = "";
            string toDate = "";
            //ライセンスファイル判定
            if (!System.IO.File.Exists(basePath + "\\" + LICENSE_FILE_NAME)
                && !System.IO.File.Exists(basePath + "\\" + TEMPORARY_LICENSE_FILE_NAME)
                && !System.IO.File.Exists(basePath + "\\" + TRIAL_LICENSE_FILE_NAME)
                && !System.IO.File.Exists(basePath + "\\" + SWAT_LICENSE_FILE_NAME)
                )
            {
                // Reached when none of the four files exists, so nothing is licensed.
                Common.Message.ShowErrorMessage(APP_NAME, Properties.Resources.MSG_001 + this.NOT_LICENSED_MESSAGE);
                return;
            }
            if (System.IO.File.Exists(basePath + "\\" + LICENSE_FILE_NAME))
            {
                XmlCommon.Utility.WriteLog("SOLiShieLog：正式ライセンスファイルの存在を確認");
                //ライセンスファイルの中身を取得
                string licenseXML = GetLicenseXML(basePath + "\\" + LICENSE_FILE_NAME);
                // The decrypt result is only logged here; parsing goes ahead in either case.
                if (licenseXML == null)
                {
                    XmlCommon.Utility.WriteLog("SOLiShieLog：licenseXML = null");
                }
                else
                {
                    XmlCommon.Utility.WriteLog("SOLiShieLog：licenseXML = OK");
                }
                //ライセンスファイルのフォーマット確認
                DataTable dt = null;
                DataSet ds = new DataSet();
                System.IO.StringReader sr = new System.IO.StringReader(licenseXML);
                try
                {
                    // InferSchema builds the table columns from the element names in the decrypted
                    // text, and the first table is taken. A parse error or a missing table leaves
                    // dt null through the catch.
                    ds.ReadXml(sr, XmlReadMode.InferSchema);
                    dt = ds.Tables[0];
                }
                catch
                {
                    dt = null;
                }
                finally
                {
                    sr.Close();
                }

                // Two table layouts are accepted: six columns for the machine, version and
                // function checks, and three columns for the serial-only check. Anything else
                // counts as a format error.
                if (dt == null ||
                   (dt.Columns.Count != 3 && dt.Columns.Count != 6))
                {
                    if (!this.isLicensed)
                    {
                        Common.Message.ShowErrorMessage(APP_NAME, this.NOT_LICENSED_MESSAGE + System.Environment.NewLine + Properties.Resources.MSG_002);
                        return;
                    }
                }
                else
                {
                    /* バージョン・機能・端末チェックインターフェースは一つ */
                    DataRow[] rows = null;
                    // CheckMachineAndVersion reads the Machines, Serial, Version and Functions
                    // columns; CheckSerial reads only Serial. Both paths then need LicensedFrom
                    // and LicensedTo from the returned row.
                    if (dt.Columns.Count == 6)
                    {
                        XmlCommon.Utility.WriteLog("SOLiShieLog：バージョン／機能／端末チェック開始");
                        rows = this.CheckMachineAndVersion(dt);
                    }
                    else
                    {
                        XmlCommon.Utility.WriteLog("SOLiShieLog：バージョン／機能／端末チェックオン");
                        rows = this.CheckSerial(dt);
                    }

                    // Null means the helper has already shown its own error message.
                    if (rows == null)
                    {
                        return;
                    }

                    /***********/
                    /* 期限チェック */
                    /***********/
                    XmlCommon.Utility.WriteLog("SOLiShieLog：ライセンス期間チェック開始");
                    // rows[0] is the matched row; on the six-column path it is the only row.
                    // DateTime.Parse uses the current culture to read the stored text.
                    DateTime from = DateTime.Parse((string)rows[0]["LicensedFrom"]);
                    XmlCommon.Utility.WriteLog("SOLiShieLog：ライセンスfrom " + from.ToString());
                    DateTime to = DateTime.Parse((string)rows[0]["LicensedTo"]);
                    XmlCommon.Utility.WriteLog("SOLiShieLog：ライセンスto " + to.ToString());
                    System.Diagnostics.Debug.WriteLine(DateTime.Now.ToShortDateString());
                    // The grace period is measured in days past `to`. For example, if `to` was 10
                    // days ago, to+60 is still 50 days ahead and the license is accepted. If `to`
                    // was 61 days ago, it is refused.
                    if (to.AddDays(MARGIN_DAYS).Date < DateTime.Now.Date)
                    {
                        XmlCommon.Utility.WriteLog("SOLiShieLog：ライセンス期間外");
                        if (!this.isLicensed)
                        {
                            Common.Message.ShowErrorMessage(APP_NAME, this.NOT_LICENSED_MESSAGE + System.Environment.NewLine + Properties.Resources.MSG_004);
                            return;
                        }
                    }
                    else
                    {
                        XmlCommon.Utility.WriteLog("SOLiShieLog：ライセンス期間内");
                        // Within the grace period but past the end date, the license still counts
                        // as valid and is marked as extra.
                        if (to.Date < DateTime.Now.Date)
                        {
                            extrLicense = true;
                        }
                        this.isLicensed = true;
                        XmlCommon.Utility.WriteLog("SOLiShieLog：isLicensed = true");
                        this.isTrialLicense = false;
                        XmlCommon.Utility.WriteLog("SOLiShieLog：isTrialLicense = false");
                        this.licensedFrom = from.ToString("yyyy/MM/dd");
                        this.licensedTo = to.ToString("yyyy/MM/dd");

                        // The dialog object is created every time this branch runs, but it is
                        // shown only in the registry case below.
                        LicenseInfomation licenseInfo = new LicenseInfomation();
                        if (to < DateTime.Now.Date)
                        {
                            XmlCommon.Utility.WriteLog("SOLiShieLog：ライセンス期間外メッセージ");
                            // This is true once `to` is at least 53 days past, which leaves seven
                            // or fewer days of grace. For example, if `to` was 55 days ago, the
                            // warning reports (to+60 − today) = 5 days.
                            if (to.AddDays(53).Date <= DateTime.Now.Date)
                            {
                                Common.Message.ShowWarningMessage(Properties.Resources.Title, Properties.Resources.MSG_010 + (to.AddDays(MARGIN_DAYS).Date - DateTime.Now.Date).Days + Properties.Resources.MSG_011);
                            }
                            else
                            {
                                // Earlier in the grace period, the information dialog is shown
                                // unless the HKCU value equals 1. If the key is missing, no dialog
                                // appears; if only the value is missing, the default 0 makes the
                                // dialog appear.
                                string settingsKeyName = "Software\\BRIVIMEX\\SWAT\\Settings";
                                Microsoft.Win32.RegistryKey settingsKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(settingsKeyName, false);
                                if (settingsKey != null)
                                {
                                    string valueName = "Application99";
                                    // The (int) cast expects a DWORD value here.
                                    int settingValue = (int)settingsKey.GetValue(valueName, 0);
                                    if (settingValue != 1)
                                    {
                                        licenseInfo.ShowDialog();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (System.IO.File.Exists(basePath + "\\" + TRIAL_LICENSE_FILE_NAME))
            {
                XmlCommon.Utility.WriteLog("SOLiShieLog：体験ライセンスファイルの存在を確認");
                // This is set before the validity check, so the final block can report MSG_005
                // when IsTrialLicensed fails.
                this.isTrialLicense = true;

                if (this.IsTrialLicensed(basePath + "\\" + TRIAL_LICENSE_FILE_NAME))
                {
                    this.isLicensed = true;
                    // Both helpers read the same file that IsTrialLicensed has just accepted.
                    fromDate = this.FromTrialLicense(basePath + "\\" + TRIAL_LICENSE_FILE_NAME);
                    toDate = this.ToTrialLicense(basePath + "\\" + TRIAL_LICENSE_FILE_NAME);
                }
            }
            else if (System.IO.File.Exists(basePath + "\\" + TEMPORARY_LICENSE_FILE_NAME))
            {
                XmlCommon.Utility.WriteLog("SOLiShieLog：テンポラリライセンスファイルの存在を確認");
                // A temporary license never grants use. It only offers to save this machine's ID
                // so a license can be issued for it, and it always returns afterwards.
                if (Common.Message.ShowYesNoMessage(APP_NAME, this.NOT_LICENSED_MESSAGE + System.Environment.NewLine + Properties.Resources.MSG_015 + System.Environment.NewLine + Properties.Resources.MSG_016) == System.Windows.Forms.DialogResult.Yes)
                {
                    System.Windows.Forms.SaveFileDialog ofd = new SaveFileDialog();
                    // The default file name uses the first six characters of the generated string;
                    // the full string is what gets written.
                    string guid = Hash.GenerateString(MachineGuid.Retrieve());
                    ofd.FileName = string.Format("MachineID_{0}.txt", guid.Substring(0, 6));
                    ofd.Filter = Properties.Resources.MACHINE_GUID_FILE_FILTER;
                    ofd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // StreamWriter replaces any existing content of the chosen file.
                        using (StreamWriter sw = new StreamWriter(ofd.FileName))
                        {
                            sw.WriteLine(guid);
                        }
                    }
                }
                return;
            }
            else if (System.IO.File.Exists(basePath + "\\" + SWAT_LICENSE_FILE_NAME))
            {
                XmlCommon.Utility.WriteLog("SOLiShieLog：有償ライセンスファイルの存在を確認");

                //ライセンスファイルの中身を取得
                string licenseXML = GetLicenseXML(basePath + "\\" + SWAT_LICENSE_FILE_NAME);
                //ライセンスファイルのフォーマット確認
                DataTable dt = null;
                DataSet ds = new DataSet();
                System.IO.StringReader sr = new System.IO.StringReader(licenseXML);
                try
                {
                    ds.ReadXml(sr, XmlReadMode.InferSchema);
                    dt = ds.Tables[0];
                }
                catch
                {
                    dt = null;
                }
                finally
                {
                    sr.Close();
                }

                // This layout must have exactly two columns; the code below reads Serial and
                // MacAddress from it.
                if (dt == null || dt.Columns.Count != 2)
                {
                    if (!this.isLicensed)
                    {
                        Common.Message.ShowErrorMessage(APP_NAME, this.NOT_LICENSED_MESSAGE + System.Environment.NewLine + Properties.Resources.MSG_002);
                        return;
                    }
                }
                else
                {
                    /***************/
                    /* シリアルチェック */
                    /***************/
                    string serialNo = GetSerialNo();
                    string hashedSN = Hash.GenerateString(serialNo);
                    // The Serial column is compared with the string that Hash.GenerateString
                    // returns for the registry serial, not with the raw serial.
                    DataRow[] rows = dt.Select("Serial = '" + hashedSN + "'");
                    if (rows.Length == 0)
                    {
                        if (!this.isLicensed)
                        {
                            Common.Message.ShowErrorMessage(APP_NAME, this.NOT_LICENSED_MESSAGE + System.Environment.NewLine + Properties.Resources.MSG_003 + System.Environment.NewLine + Properties.Resources.MSG_009 + hashedSN);
                            return;
                        }
                    }
                    else
                    {
                        /***************/
                        /* MacAddress比較 */
                        /***************/
                        string sMacAddress = rows[0]["MacAddress"].ToString().Replace("-", string.Empty);
                        bool bMatch = false;
                        // Every interface the system reports is tried, and the first equal address
                        // ends the search.
                        foreach (System.Net.NetworkInformation.NetworkInterface adapter in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                        {
                            System.Net.NetworkInformation.PhysicalAddress pa = adapter.GetPhysicalAddress();
                            if (sMacAddress == pa.ToString())
                            {
                                bMatch = true;
                                break;
                            }
                        }
                        if (bMatch)
                        {
                            // licensedFrom and licensedTo are left unchanged on this path.
                            this.isLicensed = true;
                            this.isTrialLicense = false;
                        }
                        else
                        {
                            Common.Message.ShowErrorMessage(APP_NAME, Properties.Resources.MSG_001 + this.NOT_LICENSED_MESSAGE);
                            return;
                        }
                    }
                }
            }

            // The trial path arrives here with isTrialLicense true. A successful License.txt or
            // SWAT check clears it first, so for those paths this block is skipped.
            if (this.isTrialLicense)
            {
                if (this.isLicensed)
                {
                    this.licensedFrom = fromDate;
                    this.licensedTo = toDate;
                }
                else
                {
                    Common.Message.ShowErrorMessage(APP_NAME, this.NOT_LICENSED_MESSAGE + System.Environment.NewLine + Properties.Resources.MSG_005);
                    return;
                }
            }
        }
        /// <summary>
        /// Reads the whole file into a buffer sized to its length with one Read call. The bytes go
        /// to Cipher.Decrypt, whose text Validate then parses as XML.
        /// </summary>
        private string GetLicenseXML(string filePath)
        {
            byte[] bytes;
            using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                fs.Close();
            }

            BRIVIMEX.ES.SWAT.License.Cipher cipher = new BRIVIMEX.ES.SWAT.License.Cipher();

            return cipher.Decrypt(bytes);
        }
        /// <summary>
        /// Returns "" when neither registry location exists.
        /// </summary>
        private string GetSerialNo()
        {
            string serialNo = "";

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey subKey = key.OpenSubKey(SERIAL_REG_SUBKEY_NAME);
            if (subKey != null)
            {
                // When the first subkey exists, its value is used even if it is empty, and the
                // second location is never consulted.
                serialNo = (string)subKey.GetValue(SERIAL_REG_KEY_NAME, "");
                subKey.Close();
            }
            else
            {
                subKey = key.OpenSubKey(SERIAL_REG_SUBKEY_NAME2);
                if (subKey != null)
                {
                    serialNo = (string)subKey.GetValue(SERIAL_REG_KEY_NAME2, "");
                    // Only the first 19 characters of the second location's value count as the
                    // serial.
                    serialNo = serialNo.Substring(0, 19);
                    subKey.Close();
                }
            }
            return serialNo;
        }

        /// <summary>
        /// 体験版ライセンスの取得日付
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string FromTrialLicense(string filePath)
        {
            // Reads the first line of the trial file. Characters 4–7 are taken as the year and 8–9
            // as the month, and the result is the first day of that month.
            string literalYear = "";
            string literalMonth = "";

            string code = "";

            using (System.IO.StreamReader sr = new System.IO.StreamReader(filePath))
            {
                code = sr.ReadLine();//日付
                sr.ReadLine();
                sr.Close();
            }

            literalYear = code.Substring(4, 4);
            literalMonth = code.Substring(8, 2);

            return literalYear + "/" + literalMonth + "/01";
        }

        /// <summary>
        /// 体験ライセンスの期限日付
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string ToTrialLicense(string filePath)
        {
            string literalYear = "";
            string literalMonth = "";
            string code = "";

            using (System.IO.StreamReader sr = new System.IO.StreamReader(filePath))
            {
                // The second line holds the end month, and the result is the last day of that
                // month.
                sr.ReadLine();
                code = sr.ReadLine();//日付
                sr.Close();
            }

            literalYear = code.Substring(4, 4);
            literalMonth = code.Substring(8, 2);

            // DaysInMonth supplies the last day: month 04 gives 30, and month 02 gives 28 or 29
            // depending on the parsed year.
            return literalYear + "/" + literalMonth + "/" + System.DateTime.DaysInMonth(int.Parse(literalYear), int.Parse(literalMonth));
        }

        private bool IsTrialLicensed(string filePath)
        {
            // Both lines must pass their TrialLicense checks; one failing line is enough to
            // refuse.
            bool frmLicenseResult = false;
            bool toLicenseResult = false;
            bool isLicensed = false;

            string frmLicense = "";
            string toLicense = "";

            using (System.IO.StreamReader sr = new System.IO.StreamReader(filePath))
            {
                frmLicense = sr.ReadLine();
                toLicense = sr.ReadLine();
                sr.Close();
            }

            License.TrialLicense tl = new License.TrialLicense();
            frmLicenseResult = tl.IsFrmLicensed(frmLicense);
            toLicenseResult = tl.IsToLicensed(toLicense);

            if (frmLicenseResult && toLicenseResult) isLicensed = true;
            return isLicensed;
        }

        public string LicensedFrom
        {
            get { return this.licensedFrom; }
        }

        public string LicensedTo
        {
            get { return this.licensedTo; }
        }

        public bool IsLicensed
        {
            get { return this.isLicensed; }
        }

        public bool IsTrialLicense
        {
            get { return this.isTrialLicense; }
        }

        /// <summary>
        /// True for a License.txt license that is past its end date but within the grace period.
        /// </summary>
        public bool IsextraLicense
        {
            get { return this.extrLicense; }
        }
        /// <summary>
        /// バージョンのチェックを実装していないためシリアルのチェックだけで実装
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private DataRow[] CheckSerial(DataTable dt)
        {
            // Looks up rows whose Serial equals the generated string for the registry serial. With
            // no match and isLicensed still false, it shows an error containing the plain serial
            // number and returns null. Otherwise it returns the matching rows, possibly none.
            string serialNo = GetSerialNo();
            // The serial number is logged only as "****" when it is present.
            XmlCommon.Utility.WriteLog("SOLiShieLog：serialNo" + (string.IsNullOrEmpty(serialNo) ? "" : "****"));

            string hashedSN = Hash.GenerateString(serialNo);
            XmlCommon.Utility.WriteLog("SOLiShieLog：hashedSN" + hashedSN.ToString());

            DataRow[] rows = dt.Select("Serial = '" + hashedSN + "'");
            if (rows.Length == 0)
            {
                XmlCommon.Utility.WriteLog("SOLiShieLog：ライセンスファイルシリアルチェック");
                if (!this.isLicensed)
                {
                    Common.Message.ShowErrorMessage(APP_NAME, this.NOT_LICENSED_MESSAGE + System.Environment.NewLine + Properties.Resources.MSG_003 + System.Environment.NewLine + Properties.Resources.MSG_009 + serialNo);
                    return null;
                }
            }
            return rows;
        }

        /// <summary>
        /// 端末・バージョンチェック
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private DataRow[] CheckMachineAndVersion(DataTable dt)
        {
            // Holds the first row that matches this machine; it stays null when no row does.
            DataRow item = null;
            // シリアルチェック -->>>
            string serialNo = GetSerialNo();
            XmlCommon.Utility.WriteLog("SOLiShieLog：serialNo = " + (string.IsNullOrEmpty(serialNo) ? "" : "****"));

            string hashedSN = Hash.GenerateString(serialNo);
            XmlCommon.Utility.WriteLog("SOLiShieLog：hashedSN = " + hashedSN.ToString());
            // シリアルチェック <<<--

            // MachineChecking -->>>
            bool bMachineChecked = false; //Check Machine Restriction First

            // Each row decides by its own Machines cell and the first match ends the loop, so the
            // row order in the file matters.
            foreach (DataRow row in dt.Rows)
            {
                MachineRestrictions machine = null;

                string licXML = (string)row["Machines"];

                machine = MachineRestrictions.FromXml(licXML);

                // Rows with machine restriction enabled are matched only by machine GUID; their
                // Serial column is not consulted.
                if (machine.Enable)
                {
                    XmlCommon.Utility.WriteLog("SOLiShieLog：端末制限");

                    /* 端末制限有り */
                    string mGuid = MachineGuid.Retrieve();

                    XmlCommon.Utility.WriteLog("SOLiShieLog：mguid = " + mGuid.ToString());

                    string hashedMGUID = Hash.GenerateString(mGuid);

                    XmlCommon.Utility.WriteLog("SOLiShieLog：hguid = " + hashedMGUID.ToString());
                    // This becomes true as soon as any row is machine-restricted, whether or not
                    // that row matched.
                    bMachineChecked = true;
                    if (machine.Items.Contains(hashedMGUID))
                    {
                        XmlCommon.Utility.WriteLog("SOLiShieLog：端末制限  符号一致");
                        item = row;
                        break;
                    }
                }
                else
                {
                    XmlCommon.Utility.WriteLog("SOLiShieLog：シリアルNo制限");

                    /* 端末制限無し */
                    if ((string)row["Serial"] == hashedSN)
                    {
                        /* シリアルＮｏ制限あり */
                        XmlCommon.Utility.WriteLog("SOLiShieLog：シリアルNo制限  符号一致");
                        item = row;
                        break;
                    }
                }
            }// End Of foreach loop

            // With no matching row, a file that had any machine-restricted row offers to save this
            // machine's ID. The error is then shown and null returned in every case.
            if (item == null)
            {
                XmlCommon.Utility.WriteLog("SOLiShieLog：端末制限／シリアルNo制限  符号不一致");
                if (bMachineChecked)
                {
                    XmlCommon.Utility.WriteLog("SOLiShieLog：端末制限／シリアルNo制限  符号不一致　端末は一致");

                    System.Windows.Forms.DialogResult res = Common.Message.ShowYesNoMessage(APP_NAME, this.NOT_LICENSED_MESSAGE + System.Environment.NewLine + Properties.Resources.MSG_015 + System.Environment.NewLine + Properties.Resources.MSG_016);
                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        string guid = Hash.GenerateString(MachineGuid.Retrieve());
                        System.Windows.Forms.SaveFileDialog ofd = new SaveFileDialog();
                        ofd.FileName = string.Format("MachineID_{0}.txt", guid.Substring(0, 6));
                        ofd.Filter = Properties.Resources.MACHINE_GUID_FILE_FILTER;
                        ofd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                        if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            using (StreamWriter sw = new StreamWriter(ofd.FileName))
                            {
                                sw.WriteLine(guid);
                            }
                        }
                    }
                }
                else
                {
                    XmlCommon.Utility.WriteLog("SOLiShieLog：端末制限／シリアルNo制限  符号不一致　端末は不一致");
                }

                Common.Message.ShowErrorMessage(APP_NAME, this.NOT_LICENSED_MESSAGE + System.Environment.NewLine + Properties.Resources.MSG_003 + System.Environment.NewLine + Properties.Resources.MSG_009 + serialNo);
                return null;
            }
            // <<<-- MachineChecking

            // VersionChecking -->>>
            string licVersion = (string)item["Version"];
            XmlCommon.Utility.WriteLog("SOLiShieLog：licVersion" + licVersion.ToString());

            string swVersion = GetRevisionNumber();
            XmlCommon.Utility.WriteLog("SOLiShieLog：swVersion" + swVersion.ToString());

            if (this.GetMajorPart(licVersion) != this.GetMajorPart(swVersion))
            {
                XmlCommon.Utility.WriteLog("SOLiShieLog：ライセンスバージョン　不一致");

                Common.Message.ShowErrorMessage(APP_NAME, this.NOT_LICENSED_MESSAGE
                                                        + System.Environment.NewLine + Properties.Resources.MSG_012
                                                        + System.Environment.NewLine + Properties.Resources.MSG_013
                                                        + swVersion);
                return null;
            }
            // <<<-- VersionChecking
            // FunctionChecking -->>>
            string funcXML = item["Functions"].ToString();
            bool isFuncEnable = FunctionRestrictions.ToEnable(funcXML);
            if (!isFuncEnable)
            {
                XmlCommon.Utility.WriteLog("SOLiShieLog：機能制限なし");
            }
            else
            {
                XmlCommon.Utility.WriteLog("SOLiShieLog：機能制限あり");
            }

            // When the restriction is disabled, allowFuncDic keeps its previous value, which is
            // null on a fresh instance and therefore unrestricted.
            if (isFuncEnable)
            {
                this.allowFuncDic = FunctionRestrictions.ToDictionary(funcXML);
            }

            // Even when the machine and version match, a license that allows no selectable
            // function is refused.
            if (!CheckAllowCount(allowFuncDic))
            {
                return null;
            }

            // <<<-- FunctionChecking

            DataRow[] resultRows = new DataRow[] { item };
            return resultRows;
        }

        /// <summary>
        /// 使用機能の確認
        /// </summary>
        /// <param name="funcName"></param>
        /// <returns></returns>
        public bool IsAllow(string funcName)
        {
            // ライセンス制限以前のライセンスはすべて使用可能
            if (this.allowFuncDic == null)
            {
                return true;
            }

            if (this.allowFuncDic.ContainsKey(funcName) && this.allowFuncDic[funcName].Allow)
            {
                return true;
            }
            return false;
        }

        /// 機能選択数チェック用
        private bool CheckAllowCount(Dictionary<string, FunctionItem> dic)
        {
            // Counts only items that are allowed and of type Choise. Items of other types never
            // satisfy the check. For example, two Choise items with Allow false plus an allowed
            // item of another type count 0, which shows MSG_014 and returns false.
            if (dic == null)
            {
                // ライセンス制限以前のライセンスは無制限
                return true;
            }

            int funcCount = 0;
            foreach (FunctionItem item in dic.Values)
            {
                if (item.Allow && item.Type == FuncType.Choise)
                {
                    funcCount++;
                }
            }

            if (funcCount <= 0)
            {
                Common.Message.ShowErrorMessage(APP_NAME, this.NOT_LICENSED_MESSAGE + System.Environment.NewLine + Properties.Resources.MSG_014);
                return false;
            }
            return true;
        }

        /// <summary>
        /// SOLIDWORKSの改訂番号を取得
        /// </summary>
        /// <returns></returns>
        private string GetRevisionNumber()
        {
            // The string returned here is passed to GetMajorPart and also shown in the version
            // mismatch message.
            return this.swApp.RevisionNumber();
        }

        /// <summary>
        /// バージョン比較用にメジャー番号だけ取得
        /// </summary>
        /// <param name="revisionNumber"></param>
        /// <returns></returns>
        private string GetMajorPart(string revisionNumber)
        {
            // Returns the text before the first dot: "30.1.0" gives "30". Null or empty gives "",
            // so two empty revisions compare as equal.
            if (string.IsNullOrEmpty(revisionNumber))
            {
                return string.Empty;
            }

            string[] items = revisionNumber.Split(new char[] { '.' });
            if (items.Length == 0)
            {
                return string.Empty;
            }
            return items[0];
        }
    }

    /// <summary>
    /// アイテムの情報
    /// </summary>
    internal class FunctionItem
    {
        /// <summary>
        /// 機能名
        /// </summary>
        public string FuncName;
        /// <summary>
        /// メニュー階層の種類
        /// </summary>
        public FuncType Type;
        /// <summary>
        /// 使用可不可
        /// true:可、false:不可
        /// </summary>
        public bool Allow;
        /// <summary>
        /// 機能概要
        /// </summary>
        public string Description;
    }
    /// <summary>
    /// ライセンスファイルの機能制限セクションから取得した情報
    /// </summary>
    internal class FunctionRestrictions
    {
        /// <summary>
        /// ライセンスファイルの機能制限項目の制限の有効不可を判定
        /// </summary>
        /// <param name="innerXML"></param>
        /// <returns></returns>
        public static bool ToEnable(string innerXML)
        {
            bool enable = false;
            XmlDocument doc = new XmlDocument();

            // Wrapping the fragment in a created element lets InnerXml accept several top-level
            // nodes; the document only acts as the element's owner.
            XmlElement topElement = doc.CreateElement("any");
            topElement.InnerXml = innerXML;

            // Looks for a direct child named restriction. A missing element, a missing Enabled
            // attribute, or text that bool.TryParse rejects all leave the result false. "True" and
            // "true" both parse.
            XmlNode restriction = topElement.SelectSingleNode("restriction");
            if (restriction != null)
            {
                XmlAttribute attr = restriction.Attributes["Enabled"];
                bool result;
                if (attr != null && bool.TryParse(attr.InnerText, out result))
                {
                    enable = result;
                }
            }
            return enable;
        }
        /// <summary>
        /// ライセンスファイルの機能制限項目で使用できる機能のリスト
        /// </summary>
        /// <param name="innerXML"></param>
        /// <returns></returns>
        public static Dictionary<string, FunctionItem> ToDictionary(string innerXML)
        {
            Dictionary<string, FunctionItem> resultDict = new Dictionary<string, FunctionItem>();

            XmlDocument doc = new XmlDocument();

            XmlElement topElement = doc.CreateElement("any");
            topElement.InnerXml = innerXML;

            // Each direct child item becomes one entry keyed by its FuncName attribute.
            foreach (XmlNode item in topElement.SelectNodes("item"))
            {
                FunctionItem func = new FunctionItem();

                XmlAttribute funcNameAttr = item.Attributes["FuncName"];
                if (funcNameAttr != null)
                {
                    func.FuncName = funcNameAttr.InnerText;
                }

                XmlAttribute typeAttr = item.Attributes["Type"];
                if (typeAttr != null)
                {
                    // Enum.Parse is case-sensitive and throws for an unknown name. A missing Type
                    // attribute leaves the default FuncType.
                    func.Type = (FuncType)Enum.Parse(typeof(FuncType), typeAttr.InnerText);
                }

                XmlAttribute allowAttr = item.Attributes["Allow"];
                if (allowAttr != null)
                {
                    bool result;
                    if (bool.TryParse(allowAttr.InnerText, out result))
                    {
                        // A missing or unparsable Allow attribute leaves Allow false, so that
                        // function is denied by IsAllow.
                        func.Allow = result;
                    }
                }

                XmlAttribute descriptionAttr = item.Attributes["Description"];
                if (descriptionAttr != null)
                {
                    func.Description = descriptionAttr.InnerText;
                }

                // A duplicate FuncName makes Add throw. An item without FuncName gives a null key,
                // which Dictionary also rejects with an exception.
                resultDict.Add(func.FuncName, func);
            }
            return resultDict;
        }
    }
    /// <summary>
    /// ライセンスファイルの端末制限で取得した情報
    /// </summary>
    internal class MachineRestrictions
    {
        public bool Enable
        {
            get;
            set;
        }
        public List<string> Items
        {
            get;
            set;
        }
        public static MachineRestrictions FromXml(string innerXML)
        {
            // The same fragment is parsed twice, once for the flag and once for the list.
            return new MachineRestrictions() { Enable = ToEnable(innerXML), Items = ToItems(innerXML) };
        }
        /// <summary>
        /// Follows the same rules as FunctionRestrictions.ToEnable: the Enabled attribute of a
        /// direct restriction child, false when absent or unparsable.
        /// </summary>
        private static bool ToEnable(string innerXML)
        {
            bool enable = false;

            XmlDocument doc = new XmlDocument();

            XmlElement topElement = doc.CreateElement("any");
            topElement.InnerXml = innerXML;

            XmlNode restriction = topElement.SelectSingleNode("restriction");
            if (restriction != null)
            {
                XmlAttribute attr = restriction.Attributes["Enabled"];
                bool result;
                if (attr != null && bool.TryParse(attr.InnerText, out result))
                {
                    enable = result;
                }
            }
            return enable;
        }
        private static List<string> ToItems(string innerXML)
        {
            List<string> resultList = new List<string>();

            XmlDocument doc = new XmlDocument();

            XmlElement topElement = doc.CreateElement("any");
            topElement.InnerXml = innerXML;

            foreach (XmlNode item in topElement.SelectNodes("item"))
            {
                // Items without a Machine attribute are skipped. The values are kept as-is and
                // compared exactly with the generated machine GUID string in
                // CheckMachineAndVersion.
                XmlAttribute attr = item.Attributes["Machine"];
                if (attr != null)
                {
                    resultList.Add(attr.InnerText);
                }
            }

            return resultList;
        }
    }
}
