/*
 * Decides whether the add-in may run and which of its functions are allowed, by looking for
 * license files in basePath and checking the one found against this machine. Validate must be
 * called first. It evaluates one file in a fixed order, decrypts XML license files into a
 * DataTable, and matches rows by hashed SolidWorks serial number, hashed machine ID or network MAC
 * address. It then checks the SolidWorks major version and the licensed period, and shows a
 * message box on each failure. The results stay in fields read through the properties and IsAllow.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.Data;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using TemplateDesign.Common;
using BRIVIMEX.ES.SWAT.License;
using TemplateDesign.SWAddin.Properties;
using static TemplateDesign.Common.Cls_Utility;

namespace TemplateDesign.SWAddin
{
    class LicenseChecker
    {
        //アプリケーション名
        private const string APP_NAME = "License";
        //ライセンスファイル名
        private const string LICENSE_FILE_NAME = "License.txt";
        //テンポラリライセンスファイル名
        private const string TEMPORARY_LICENSE_FILE_NAME = "TemporaryLicense.txt";
        //体験版ライセンスファイル名
        private const string TRIAL_LICENSE_FILE_NAME = "TrialLicense.txt";

        //	シリアルNOの取得先
        //		(1) アドイン本体					
        //			パス：HKEY_LOCAL_MACHINE\SOFTWARE\SolidWorks\Security	
        //			名称：Serial Number	
        //		(2) アドインあり起動時
        //			パス：HKEY_LOCAL_MACHINE\SOFTWARE\SolidWorks\Licenses\Serial Numbers\
        //			名称：SolidWorks
        //シリアルNO
        private const string SERIAL_REG_SUBKEY_NAME = @"SOFTWARE\SolidWorks\Security";
        private const string SERIAL_REG_KEY_NAME = "Serial Number";

        /// <summary>
        /// Used only when the first subkey does not exist at all; see GetSerialNo.
        /// </summary>
        private const string SERIAL_REG_SUBKEY_NAME2 = @"SOFTWARE\SolidWorks\Licenses\Serial Numbers";
        private const string SERIAL_REG_KEY_NAME2 = "SolidWorks";
  
        //		license.txtを暗号化されたXML文字列としてリードし、文字列を複合化して	
        //		XMLコリクションとしてDataSetに取込む。

        private const int MARGIN_DAYS = 60;

        //有償ライセンスファイル
        private const string SWAT_LICENSE_FILE_NAME = "SWATLicense.txt";

        /// <summary>
        /// Base text that starts most of the error messages shown by Validate and its helpers.
        /// </summary>
        private string NOT_LICENSED_MESSAGE = Resources.NOT_LICENSED_MESSAGE;

        /// <summary>
        /// Used only to read the running SolidWorks revision for the version check of six-column
        /// licenses.
        /// </summary>
        private SldWorks swApp;
        //lisense
        private bool isLicensed = false;
        /// <summary>
        /// Set on the trial path; the last block of Validate reports an error if it is still true
        /// while isLicensed is false.
        /// </summary>
        private bool isTrialLicense = false;
        /// <summary>
        /// True when the end date has passed but the MARGIN_DAYS grace period has not; exposed as
        /// IsextraLicense.
        /// </summary>
        private bool extrLicense = false;
        /// <summary>
        /// Folder holding the license files; every path is built by appending a backslash and the
        /// file name.
        /// </summary>
        private string basePath = "";
        /// <summary>
        /// Holds yyyy/MM/dd text for a full license or the strings built by FromTrialLicense and
        /// ToTrialLicense for a trial; stays empty otherwise.
        /// </summary>
        private string licensedFrom = "";
        private string licensedTo = "";

        //Advance Enable
        private System.Collections.Generic.Dictionary<string,FunctionItem> allowFuncDic;

        public LicenseChecker(SldWorks _swApp, string _basePath) //ITEM2 3,4 引数を追加
        {
            this.swApp = _swApp;                //ITEM2 3,4
            this.basePath = _basePath;          //ITEM2 3,4
        }

        /// <summary>
        /// Evaluates only the first existing file in the order License, Trial, Temporary, SWAT; a
        /// failure with that file ends the check without trying the others. Failures show a message
        /// and return rather than throw, so callers must read IsLicensed afterwards.
        /// </summary>
        public void Validate()
        {
            string from;
            string to;
            from = "";
            to = "";
            // With none of the four files present the add-in is reported as unlicensed at once.
            if (!File.Exists(basePath + @"\" + LICENSE_FILE_NAME)
                && !File.Exists(basePath + @"\" + TEMPORARY_LICENSE_FILE_NAME)
                && !File.Exists(basePath + @"\" + TRIAL_LICENSE_FILE_NAME)
                && !File.Exists(basePath + @"\" + SWAT_LICENSE_FILE_NAME))
            {
                Cls_Message.ShowErrorMessage(APP_NAME, Resources.MSG_001 +NOT_LICENSED_MESSAGE);
                return;
            }

            if (File.Exists(basePath + @"\" + LICENSE_FILE_NAME))
            {
                WriteLog("SOLiShieLog：正式ライセンスファイルの存在を確認");

                //license.txtを暗号化されたXML文字列としてリードし、
                //文字列を複合化してXMLコリクションとしてDataSetに取込む。

                string licenseXML = GetLicenseXML(basePath + @"\" + LICENSE_FILE_NAME);
                
                if (licenseXML == null)
                    WriteLog("SOLiShieLog：licenseXML = null");
                else 
                    WriteLog("SOLiShieLog：licenseXML = OK");

                // InferSchema turns the decrypted XML into tables and the first table holds the
                // license rows; any parse failure is swallowed and treated as an invalid file.
                DataSet ds = new DataSet();

                DataTable dt = null;

                System.IO.StringReader stringReader = new System.IO.StringReader(licenseXML);

                try
                {
                    ds.ReadXml(stringReader, XmlReadMode.InferSchema);
                    dt = ds.Tables[0];
                }
                catch
                {
                    dt = null;
                }
                finally
                {
                    stringReader.Close();
                }

                // Three columns mean the serial-only format and six the format with machine,
                // version and function data; any other shape is rejected. The !isLicensed guard
                // shows the error only when no earlier Validate call succeeded; otherwise
                // execution falls through to the end unchanged.
                if (dt == null
                     || (dt.Columns.Count != 3 && dt.Columns.Count != 6))
                {
                    if (!isLicensed)
                    {
                        Cls_Message.ShowErrorMessage(APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_002);
                        return;
                    }
                }
                else
                {
                    DataRow[] rows = null;
                    //XMLシリアル行数で古いライセンスファイルに
                    //新規プログラムが対応しているか否かの判別
                    if (dt.Columns.Count == 6)
                    {
                        WriteLog("SOLiShieLog：バージョン／機能／端末チェック開始");
                        rows = CheckMachineAndVersion(dt);
                    }
                    else
                    {
                        // Three-column files get no version or function check, so allowFuncDic is
                        // not set on this path.
                        WriteLog("SOLiShieLog：バージョン／機能／端末チェックオン");
                        rows = CheckSerial(dt);
                    }
                    if (rows == null) return;

                    // Dates come from the first returned row, and DateTime.Parse uses the current
                    // culture and throws on text it cannot read. The locals declared here hide the
                    // string fields of the same names, which are filled further down.
                    WriteLog("SOLiShieLog：ライセンス期間チェック開始");
                    //ライセンス期間チェック
                    DateTime licensedFrom = DateTime.Parse((string)rows[0]["LicensedFrom"]);
                    WriteLog("SOLiShieLog：ライセンスfrom " + licensedFrom.ToString());

                    DateTime licensedTo = DateTime.Parse((string)rows[0]["LicensedTo"]);
                    WriteLog("SOLiShieLog：ライセンスto " + licensedTo.ToString());

                    // The license stays usable for MARGIN_DAYS after the end date. Example: if the
                    // end date was 10 days ago, the margin ends 50 days from now, so the check
                    // passes. extrLicense is then set, because the end date itself is already
                    // past.
                    DateTime licensedToMargin = licensedTo.AddDays(MARGIN_DAYS);
                    if (licensedToMargin.Date < DateTime.Now.Date)
                    {
                        WriteLog("SOLiShieLog：ライセンス期間外");
                        if (!isLicensed)
                        {
                            Cls_Message.ShowErrorMessage(APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_004);
                            return;
                        }
                    }
                    else
                    {
                        WriteLog("SOLiShieLog：ライセンス期間内");
                        //ライセンス期間内(マージン有)
                        //ライセンス期間外に満了日があったら記録する
                        if (licensedTo.Date < DateTime.Now.Date)
                            extrLicense = true;

                        // Success also clears the trial flag, so the last block of Validate is
                        // skipped.
                        this.isLicensed = true;
                        WriteLog("SOLiShieLog：isLicensed = true");

                        this.isTrialLicense = false;
                        WriteLog("SOLiShieLog：isTrialLicense = false");

                        // Kept as display strings for LicensedFrom and LicensedTo.
                        this.licensedFrom = licensedFrom.ToString("yyyy/MM/dd");
                        this.licensedTo = licensedTo.ToString("yyyy/MM/dd");

                        LicenseInfomation dialog = new LicenseInfomation();
                        // Applies only inside the grace period. From 53 days after the end date
                        // the user gets a warning. Before that, the information dialog is shown
                        // unless a per-user setting value is 1. Example: 20 days past the end
                        // shows the dialog, and 55 days past shows the warning.
                        if (licensedTo < DateTime.Now.Date)
                        {
                            WriteLog("SOLiShieLog：ライセンス期間外メッセージ");
                            if (licensedTo.AddDays(53).Date <= DateTime.Now.Date)
                            {
                                // The number in the warning is the day-of-month of the margin end
                                // minus today's day-of-month.
                                Cls_Message.ShowWarningMessage(Resources.Title, Resources.MSG_010
                                + (licensedTo.AddDays(MARGIN_DAYS).Day - DateTime.Now.Day).ToString()
                                + Resources.MSG_011);
                            }
                            else
                            {
                                string keyPath = "Software\\BRIVIMEX\\TemplateDesignSupportTools\\Settings";
                                // If the per-user settings key is missing, no dialog is shown. A
                                // missing value reads as the default 0 and shows the dialog, and
                                // the cast expects the value to be stored as a 32-bit integer.
                                Microsoft.Win32.RegistryKey openKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath, false);
                                if (openKey != null)
                                {
                                    string strValue = "Application99";
                                    Int32 regValue = (Int32)openKey.GetValue(strValue, 0);

                                    if (regValue != 1)
                                    {
                                        dialog.ShowDialog();
                                    }
                                    else if (regValue == 1)
                                    {
                                        // 処理なし
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (File.Exists(basePath + @"\" + TRIAL_LICENSE_FILE_NAME))
            {
                WriteLog("SOLiShieLog：体験ライセンスファイルの存在を確認");

                // Set before the check so the last block of Validate can report a failed trial.
                this.isTrialLicense = true;

                // The first two lines of the trial file must both pass the TrialLicense checks.
                // Only then are the period strings read from the same two lines.
                if (IsTrialLicensed(basePath + @"\" + TRIAL_LICENSE_FILE_NAME))
                {
                    this.isLicensed = true;
                    from = FromTrialLicense(basePath + @"\" + TRIAL_LICENSE_FILE_NAME);
                    to = ToTrialLicense(basePath + @"\" + TRIAL_LICENSE_FILE_NAME);
                }
            }
            else
            {
                // A temporary license never licenses the add-in. It only offers to save this
                // machine's hashed ID to a file, then returns with isLicensed unchanged.
                if (File.Exists(basePath + @"\" + TEMPORARY_LICENSE_FILE_NAME))
                {
                    WriteLog("SOLiShieLog：テンポラリライセンスファイルの存在を確認");

                    if (Cls_Message.ShowYesNoMessage(APP_NAME,
                        NOT_LICENSED_MESSAGE + Environment.NewLine
                        + Resources.MSG_015 + Environment.NewLine
                        + Resources.MSG_016) == DialogResult.Yes)
                    {
                        SaveFileDialog machineGuidFileDialog = new SaveFileDialog();
                        // The file is named with the first six characters of the hashed machine ID
                        // and holds the full hash on one line; nothing is written if the user
                        // cancels either dialog.
                        string hgID = Hash.GenerateString(MachineGuid.Retrieve());
                        machineGuidFileDialog.FileName = string.Format("MachineID_{0}.txt", hgID.Substring(0,6));
                        machineGuidFileDialog.Filter = Resources.MACHINE_GUID_FILE_FILTER;
                        machineGuidFileDialog.InitialDirectory
                            = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                        if (machineGuidFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            using (StreamWriter writer = new StreamWriter(machineGuidFileDialog.FileName))
                            {
                                writer.WriteLine(hgID);
                            }
                        }
                    }

                    return;
                }
                else if (File.Exists(basePath + @"\" + SWAT_LICENSE_FILE_NAME))
                {
                    WriteLog("SOLiShieLog：有償ライセンスファイルの存在を確認");

                    //license.txtを暗号化されたXML文字列としてリードし、	
                    //文字列を複合化してXMLコリクションとしてDataSetに取込む。	
                    string licenseXML = GetLicenseXML(basePath + @"\" + SWAT_LICENSE_FILE_NAME);

                    // This file must infer to exactly two columns; the code reads them as Serial
                    // and MacAddress. It is read the same way as License.txt.
                    DataSet ds = new DataSet();
                    DataTable dt = null;

                    System.IO.StringReader stringReader = new System.IO.StringReader(licenseXML);

                    try
                    {
                        ds.ReadXml(stringReader, XmlReadMode.InferSchema);
                        dt = ds.Tables[0];
                    }
                    catch
                    {
                        dt = null;
                    }
                    finally
                    {
                        stringReader.Close();
                    }

                    if (dt == null
                       || (dt.Columns.Count != 2))
                    {
                        if (!isLicensed)
                        {
                            Cls_Message.ShowErrorMessage(APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_002);
                            return;
                        }
                    }
                    else
                    {
                        // A row must first match the hashed SolidWorks serial number, and then its
                        // MAC address must belong to one of this machine's network interfaces.
                        string hashedSN = Hash.GenerateString(GetSerialNo());
                        DataRow[] rows = dt.Select("Serial = '" + hashedSN + "'");
                        if (rows.Length == 0)
                        {
                            if (!isLicensed)
                            {
                                Cls_Message.ShowErrorMessage(APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine
                                    + Resources.MSG_003 + Environment.NewLine
                                    + Resources.MSG_009 + hashedSN);
                                return;
                            }
                        }
                        else
                        {
                            // Hyphens are removed because PhysicalAddress.ToString gives uppercase
                            // hex digits without separators. The comparison is case-sensitive, so
                            // a stored address must use uppercase letters to match. Only the first
                            // row with the serial is used.
                            string macadress = rows[0]["MacAddress"].ToString().Replace("-", string.Empty);
                            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                            bool f = false;

                            foreach (NetworkInterface nic in nics)
                            {
                                PhysicalAddress mac = nic.GetPhysicalAddress();

                                if ((macadress == mac.ToString()))
                                {
                                    f = true;
                                    break;
                                }
                            }

                            if (f)
                            {
                                this.isLicensed = true;
                                this.isTrialLicense = false;
                            }
                            else
                            {
                                // An unmatched MAC address always shows this error and returns,
                                // even if isLicensed is already true from an earlier call.
                                Cls_Message.ShowErrorMessage(APP_NAME, Resources.MSG_001 + NOT_LICENSED_MESSAGE);
                                return;
                            }
                        }
                    }
                }
            }

            // After a trial check this copies the period read earlier, or reports the trial as
            // invalid when the dates failed.
            if (isTrialLicense)
            {
                if (isLicensed)
                {
                    this.licensedFrom = from;
                    this.licensedTo = to;
                }
                else
                {
                    Cls_Message.ShowErrorMessage(APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_005);
                    return;
                }
            }
        }
        //License file
        private string GetLicenseXML(string filePath)
        {
            // Reads the whole file into memory and returns the Cipher's decryption of it; a single
            // Read call is expected to fill the buffer.
            byte[] encryptedBytes;
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                encryptedBytes = new byte[fs.Length];
                fs.Read(encryptedBytes, 0, encryptedBytes.Length);
                fs.Close();
            }

            Cipher cipher = new Cipher();
            return cipher.Decrypt(encryptedBytes);
        }

        // Serial No-registry
        private string GetSerialNo()
        {
            // Returns an empty string when neither key exists. If the first key exists but lacks
            // the value, its empty default is returned without trying the second key. Values from
            // the second key are cut to 19 characters, so a 24-character value keeps its first 19.
            string SerialNo = "";
           
            Microsoft.Win32.RegistryKey m_Key1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(SERIAL_REG_SUBKEY_NAME);
            if (m_Key1 != null)
            {
                SerialNo = (string)m_Key1.GetValue(SERIAL_REG_KEY_NAME, "");
                m_Key1.Close();
            }
            else
            {
                Microsoft.Win32.RegistryKey m_Key2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(SERIAL_REG_SUBKEY_NAME2);
                if (m_Key2 != null)
                {
                    SerialNo = (string)m_Key2.GetValue(SERIAL_REG_KEY_NAME2, "");
                    if (SerialNo.Length > 19)
                        SerialNo = SerialNo.Substring(0, 19); //取得した値（シリアルキー）を19字に切り出す
                    m_Key2.Close();
                }
            }
            return SerialNo;

        }

        // From
        private string FromTrialLicense(string filePath)
        {
            // Characters 4 to 7 of the first line are taken as the year and 8 and 9 as the month,
            // and the start is the first day of that month. A line shorter than 10 characters
            // throws ArgumentOutOfRangeException.
            string year = "";
            string month = "";
            string line = "";
            using (StreamReader sr = new StreamReader(filePath))
            {
                line = sr.ReadLine();
                sr.ReadLine();  
                sr.Close();
            }

            year = line.Substring(4, 4);
            month = line.Substring(8, 2);
            return year + "/" + month + "/01";
        }
        // To
        private string ToTrialLicense(string filePath)
        {
            // Uses the same layout on the second line and ends on the last day of that month, so
            // month 02 of a leap year yields day 29. The month keeps its two characters from the
            // file and the day comes from DaysInMonth.
            string year = "";
            string month = "";
            string line = "";
            using (StreamReader sr = new StreamReader(filePath))
            {
                sr.ReadLine(); 
                line = sr.ReadLine();  
                    sr.Close();
            }

            year = line.Substring(4, 4);
            month = line.Substring(8, 2);
            return year + "/" + month + "/" + DateTime.DaysInMonth(int.Parse(year), int.Parse(month));
        }
       
        // license valid 

        private bool IsTrialLicensed(string filePath)
        {
            // Both lines must pass their TrialLicense checks for the trial to count; a missing
            // line is passed on as null.
            bool fLicensed = false;
            bool tLicensed = false;
            bool isLicensed = false;
            string from = "";
            string to = "";

            using (StreamReader sr = new StreamReader(filePath))
            {
                from = sr.ReadLine();
                to = sr.ReadLine();
                sr.Close();
            }

            TrialLicense license = new TrialLicense();

            fLicensed = license.IsFrmLicensed(from);
            tLicensed = license.IsToLicensed(to);

            if (fLicensed)
            {
                if (tLicensed)
                {
                    isLicensed = true;
                }
            }

            return isLicensed;
        }

        // prop 

        public string LicensedFrom
        {
            // These properties return their field defaults until Validate has run.
            get { return licensedFrom; }
        }

        public string LicensedTo
        {
            get { return licensedTo; }
        }

        public bool IsLicensed
        {
            get { return isLicensed; }
        }

        public bool IsTrialLicense
        {
            get { return isTrialLicense; }
        }

        public bool IsextraLicense
        {
            // True only while running inside the grace period after the end date.
            get { return extrLicense; }
        }

        #region CheckSerial

        private DataRow[] CheckSerial(DataTable dt)
        {
            // Used for the three-column format: the hashed serial number is looked up in the
            // Serial column. With no match it shows an error and returns null, unless an earlier
            // call already licensed the add-in; in that case it returns the empty array.
            string serialNo = GetSerialNo();
            WriteLog("SOLiShieLog：serialNo" + serialNo.ToString());

            string hashedSN = Hash.GenerateString(serialNo);
            WriteLog("SOLiShieLog：hashedSN" + hashedSN.ToString());

            DataRow[] rows = dt.Select("Serial = '" + hashedSN + "'");
            if (rows.Length == 0)
            {
                WriteLog("SOLiShieLog：ライセンスファイルシリアルチェック");
                if (!isLicensed)
                {
                    Cls_Message.ShowErrorMessage(APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine
                         + Resources.MSG_003 + Environment.NewLine
                         + Resources.MSG_009 + serialNo);
                    return null;
                }
            }
            return rows;
        }

        #endregion

        #region CheckMachineAndVersion

        /// <summary>
        /// ライセンスバージョン、機能制限、装置制限のチェック及びライセンス情報の取得
        /// </summary>
        /// <param name="dt">license.txtから取り出したXML情報</param>
        /// <returns>該当するライセンス情報の行</returns>
        private DataRow[] CheckMachineAndVersion(DataTable dt)
        {
            DataRow r = null;

            //シリアル番号
            string serialNo = GetSerialNo();
            WriteLog("SOLiShieLog：serialNo = " + serialNo.ToString());
       

            string hashedSN = Hash.GenerateString(serialNo);
            WriteLog("SOLiShieLog：hashedSN = " + hashedSN.ToString());

            
            //端末制限有効フラグ
            bool enableMrestriction = false;
            // Rows are tried in order and the first match wins. A machine-restricted row matches
            // only by hashed machine ID and is skipped otherwise, never falling back to its
            // serial; an unrestricted row matches by hashed serial. Example: if row 1 is
            // restricted to other machines and row 2 holds this serial without restriction, row 2
            // is returned.
            foreach (DataRow row in dt.Rows)
            {
                MachineRestrictions mr = MachineRestrictions.FromXml((string)row["Machines"]);

                //端末制限有効ならば、端末制限でマッチング
                if (mr.Enable)
                {
                    WriteLog("SOLiShieLog：端末制限");
                    //MachineID取得
                    string mguid = MachineGuid.Retrieve();
                    WriteLog("SOLiShieLog：mguid = " + mguid.ToString());

                    
                    string hguid = Hash.GenerateString(mguid);
                    WriteLog("SOLiShieLog：hguid = " + hguid.ToString());
             
                    enableMrestriction = true;  //端末制限をチェックした時だけチェック処理に進める様変更

                    //一致する端末IDが見つからなければ次へ
                    if (!mr.Items.Contains(hguid)) continue;
                    WriteLog("SOLiShieLog：端末制限  符号一致");

                    //マッチする行が見つかったら抜ける
                    r = row;
                    break;
                }

                //端末制限無効ならば、シリアル番号でマッチング
                WriteLog("SOLiShieLog：シリアルNo制限");

                if (((string)row["Serial"]) == hashedSN)
                {
                    WriteLog("SOLiShieLog：シリアルNo制限  符号一致");
                    //マッチする行が見つかったら抜ける
                    r = row;
                    break;
                }
            }
          
            //マッチする行がなければエラー
            if (r == null)
            {
                WriteLog("SOLiShieLog：端末制限／シリアルNo制限  符号不一致");

                // If any restricted row was seen, the user is offered to save this machine's
                // hashed ID, as on the temporary-license path. The error message follows in both
                // cases.
                if (enableMrestriction)
                {
                    WriteLog("SOLiShieLog：端末制限／シリアルNo制限  符号不一致　端末は一致");
                    if (Cls_Message.ShowYesNoMessage(APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine
                + Resources.MSG_015 + Environment.NewLine
                + Resources.MSG_016) == DialogResult.Yes)
                    {
                        SaveFileDialog machineGuidFileDialog = new SaveFileDialog();
                        string hgID = Hash.GenerateString(MachineGuid.Retrieve());
                        machineGuidFileDialog.FileName = string.Format("MachineID_{0}.txt", hgID.Substring(0, 6));
                        machineGuidFileDialog.Filter = Resources.MACHINE_GUID_FILE_FILTER;
                        machineGuidFileDialog.InitialDirectory
                            = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                        if (machineGuidFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            using (StreamWriter writer = new StreamWriter(machineGuidFileDialog.FileName))
                            {
                                writer.WriteLine(hgID);
                            }
                        }
                    }
                }
                else
                {
                    //SOLiShieLog
                    WriteLog("SOLiShieLog：端末制限／シリアルNo制限  符号不一致　端末は不一致");
                }


                Cls_Message.ShowErrorMessage(APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine
                   + Resources.MSG_003 + Environment.NewLine
                   + Resources.MSG_009 + serialNo);

                return null;
            }

            //ライセンスバージョン
            string licVersion = (string)r["Version"];
            WriteLog("SOLiShieLog：licVersion" + licVersion.ToString());
      
            string swVersion = GetRevisionNumber();
            WriteLog("SOLiShieLog：swVersion" + swVersion.ToString());
         

            // Only the text before the first dot is compared, so "29.1.0" in the license matches
            // SolidWorks "29.5.0" but not "30.0.0".
            if (GetMajorPart(licVersion) != GetMajorPart(swVersion))
            {
                WriteLog("SOLiShieLog：ライセンスバージョン　不一致");
                Cls_Message.ShowErrorMessage(APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine
                                    + Resources.MSG_012 + Environment.NewLine
                                    + Resources.MSG_013 + swVersion);
                return null;
            }

            //機能制限有効テキスト
            string frt = r["Functions"].ToString();

            //機能制限有効テキストがある=機能制限有効ならば、機能制限チェック名前リストの作成
            //ない=機能制限無効ならば、機能制限のチェック名前リストは作成しない
            {
                //機能制限有効フラグ ITEM2
                bool enableFrestriction = FunctionRestrictions.ToEnable(frt);
                if (enableFrestriction == false)
                {
                    WriteLog("SOLiShieLog：機能制限なし");
                }
                else
                {
                    WriteLog("SOLiShieLog：機能制限あり");
                }

                // allowFuncDic is filled only when the Functions XML enables restriction;
                // otherwise it keeps its previous value, null on a first call. While it is null,
                // CheckAllowCount passes and IsAllow allows every function.
                if (enableFrestriction) allowFuncDic = FunctionRestrictions.ToDictionary(frt);  //ITEM2
                if (!CheckAllowCount(allowFuncDic))
                {
                    return null;
                }
            }//ITEM2

            //一致する行の取りだし
            return new DataRow[] { r };
        }
        #endregion

        #region AllowFunction

        //機能使用許可判定
        public bool IsAllow(string funcName)
        {
            //機能制限有効ならば、許可判定ファンクション
            if (allowFuncDic == null) return true;
            // With restriction active a function is allowed only if it is listed and its Allow
            // flag is true; unlisted names are denied.
            return allowFuncDic.ContainsKey(funcName) && allowFuncDic[funcName].Allow;
        }

        /// <summary>
        /// Allwo=Trueの、タイプがEXCLUSIVEである項目の数をチェックする。
        /// </summary>
        /// <returns></returns>
        private bool CheckAllowCount(System.Collections.Generic.Dictionary<string, FunctionItem> dic)
        {
            // A null dictionary means no function restriction and passes. Otherwise at least one
            // entry must be both allowed and of type EXCLUSIVE. For example, two allowed entries
            // of other types give a count of 0 and fail with an error.
            if (dic == null)
            {
                return true;
            }

            int count = 0;
            foreach (FunctionItem fitem in dic.Values)
            {
                if (fitem.Allow && fitem.Type == FuncType.EXCLUSIVE)
                {
                    count++;
                }
            }

            if (count <= 0)
            {
                Cls_Message.ShowErrorMessage(APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine
                                          + Resources.MSG_014);
                return false;
            }

            return true;
        }

        #endregion

        #region Machine&Version

        /// <summary>
        /// ソリッドワークスのバージョンを取得する
        /// </summary>
        /// <returns></returns>
        private string GetRevisionNumber()
        {
            // swApp from the constructor must be non-null whenever a six-column license is
            // checked.
            return swApp.RevisionNumber();
        }

        private string GetMajorPart(string revisionNumber)
        {
            // Returns the text before the first dot, or the whole string when there is no dot; for
            // example, "30.2.0" gives "30". Null or empty input gives an empty string.
            if (string.IsNullOrEmpty(revisionNumber))
            {
                return string.Empty;
            }

            string[] words = revisionNumber.Split('.');
            if (words.Length == 0)
            {
                return string.Empty;
            }

            return words[0];
        }

        #endregion

   
    }
}
