/*
 * Builds the folder tree where the application writes its output and hands out its paths. The
 * constructor creates a company folder at the root of the Program Files drive and an application
 * folder inside it, and keeps that path in baseFolder. CreateCommandFolder maps each SWATCommand
 * value to a fixed subfolder name under that path and creates the folder when it is missing. A
 * static dictionary, shared by every instance, records for each menu item whether it is flagged as
 * single start; the public SingleInstance overload sets the flag and the one-argument overload
 * reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 出力用のフォルダを整備する
    /// </summary>
    public class AppFolder
    {
        // 単一起動のMENU ITEM
        private static Dictionary<enmMenuItems, bool> _dicSingleInstance = new Dictionary<enmMenuItems, bool>();

        /// <summary>
        /// The company and application names become the two levels of the base path, so changing
        /// either one moves where every command folder is created.
        /// </summary>
        private const string COMPANY_NAME = @"Northwind Engineering";   // 会社名
        private const string APP_NAME = @"SWAT";     // アプリケーション名

        /// <summary>
        /// Each name is the subfolder for one SWATCommand value in CreateCommandFolder. The switch
        /// there sets the pairing, not the number in the constant's name.
        /// </summary>
        private const string COMMAND_NAME1 = @"ConditionalSuppress";   // 条件抑制（コンパネ）コマンド
        private const string COMMAND_NAME2 = @"CreateTechnicalDocument";   // 2D CAD出力コマンド
        private const string COMMAND_NAME3 = @"LicenseCounter";   // ライセンスカウンターコマンド
        private const string COMMAND_NAME4 = @"AutoCheckIn";   // 中国自動QA機能コマンド
        private const string COMMAND_NAME5 = @"EditCalloutformat";   // 穴CALLOUT編集機能コマンド
        private const string COMMAND_NAME6 = @"CreateHoleTable";   // 穴TABLE作成機能コマンド
        private const string COMMAND_NAME7 = @"DXFFileOutput";   // DXF Windows出力機能コマンド
        private const string COMMAND_NAME8 = @"CheckInSearch";   // 検索機能コマンド
        private const string COMMAND_NAME9 = @"SetLanguage";   // 多言語機能コマンド
        private const string COMMAND_NAME10 = @"BulkEditLabel";   // ラベル情報一括編集コマンド
        private const string COMMAND_NAME11 = @"PrintOut";   // 印刷/プレビュー/PDF出力コマンド
        private const string COMMAND_NAME12 = @"PDMWGPropertyEdit";   // PDM WG属性編集コマンド
        private const string COMMAND_NAME13 = @"GetBodyInfo";   // ボディ情報出力コマンド
        private const string COMMAND_NAME14 = @"CaptureImage";   // 画像取出し機能コマンド
        private const string COMMAND_NAME15 = @"RenameFiles";   // ファイル名一括変更機能コマンド
        private const string COMMAND_NAME16 = @"OpenAssemblyEx";   // 拡張アセンブリ機能コマンド
        private const string COMMAND_NAME17 = @"HoleColoring";   // 穴彩色機能コマンド
        private const string COMMAND_NAME18 = @"InsertFixedPhrase";   // 定型句挿入機能コマンド
        private const string COMMAND_NAME19 = @"PropertyCheck";   // 特性値CSV出力/チェック機能コマンド

        /// <summary>
        /// Full path of the application folder, set once in the constructor, for example
        /// "C:\&lt;company&gt;\SWAT" when Program Files is on drive C. CreateCommandFolder depends
        /// on it being set first.
        /// </summary>
        private string baseFolder;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppFolder()
        {
            // GetPathRoot keeps the trailing separator (for example "C:\Program Files" gives
            // "C:\"), so the folder name is appended with no extra backslash.
            // Under Mono on Linux the Program Files folder is empty, so the folders go under the
            // user's application data there.
            string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            baseFolder = programFiles == "" ? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar : Path.GetPathRoot(programFiles);
            baseFolder = baseFolder + COMPANY_NAME;
            if (!Directory.Exists(baseFolder))
            {
                Directory.CreateDirectory(baseFolder);
            }

            // Path.Combine adds the separator here, because baseFolder now ends with the company
            // name and has no trailing separator.
            baseFolder = Path.Combine(baseFolder, APP_NAME);
            if (!Directory.Exists(baseFolder))
            {
                Directory.CreateDirectory(baseFolder);
            }

        }


        /// <summary>
        /// コマンドフォルダを作る
        /// </summary>
        /// <param name="commnad"></param>
        /// <returns></returns>
        public string CreateCommandFolder(SWATCommand commnad)
        {
            // A command with no case below keeps this empty string, and the result is then the
            // application folder itself.
            string strTemp = "";
            // Every named SWATCommand member has a case. The default branch is reached only by an
            // integer cast to the enum that matches no member.
            switch (commnad)
            {
                case SWATCommand.ConditionalSuppress:
                    strTemp = COMMAND_NAME1;
                    break;
                case SWATCommand.CreateTechnicalDocument:
                    strTemp = COMMAND_NAME2;
                    break;
                case SWATCommand.LicenseCounter:
                    strTemp = COMMAND_NAME3;
                    break;
                case SWATCommand.AutoCheckIn:
                    strTemp = COMMAND_NAME4;
                    break;
                // This command uses the folder name from COMMAND_NAME5, so its folder name differs
                // from the enum member's name.
                case SWATCommand.EditHoleDimText:
                    strTemp = COMMAND_NAME5;
                    break;
                case SWATCommand.CreateHoleTable:
                    strTemp = COMMAND_NAME6;
                    break;
                case SWATCommand.DXFFileOutput:
                    strTemp = COMMAND_NAME7;
                    break;
                case SWATCommand.CheckInSearch:
                    strTemp = COMMAND_NAME8;
                    break;
                case SWATCommand.SetLanguage:
                    strTemp = COMMAND_NAME9;
                    break;
                case SWATCommand.BulkEditLabel:
                    strTemp = COMMAND_NAME10;
                    break;
                case SWATCommand.PrintOut:
                    strTemp = COMMAND_NAME11;
                    break;
                case SWATCommand.PDMWGPropertyEdit:
                    strTemp = COMMAND_NAME12;
                    break;
                case SWATCommand.GetBodyInfo:
                    strTemp = COMMAND_NAME13;
                    break;
                case SWATCommand.CaptureImage:
                    strTemp = COMMAND_NAME14;
                    break;
                case SWATCommand.RenameFiles:
                    strTemp = COMMAND_NAME15;
                    break;
                case SWATCommand.OpenAssemblyEx:
                    strTemp = COMMAND_NAME16;
                    break;
                case SWATCommand.HoleColoring:
                    strTemp = COMMAND_NAME17;
                    break;
                case SWATCommand.InsertFixedPhrase:
                    strTemp = COMMAND_NAME18;
                    break;
                case SWATCommand.PropertyCheck:
                    strTemp = COMMAND_NAME19;
                    break;
                default:
                    break;

            }
            // Path.Combine with an empty second part returns baseFolder unchanged. This is how the
            // default case resolves to the application folder.
            strTemp = Path.Combine(baseFolder, strTemp);
            // A missing folder is created, so callers can write into the returned path at once. An
            // existing folder and its contents are left as they are.
            if (!Directory.Exists(strTemp))
            {
                Directory.CreateDirectory(strTemp);
            }
            return strTemp;
        }

        /// <summary>
        /// 指定menu項目が単一起動が確認する
        /// </summary>
        /// <param name="value">menu項目</param>
        /// <returns>0:単一起動  1：OK</returns>
        static int SingleInstance(enmMenuItems value)
        {
            // An item seen for the first time is registered as not flagged, so the indexer lookup
            // below cannot throw KeyNotFoundException.
            if (!_dicSingleInstance.ContainsKey(value))
            {
                _dicSingleInstance.Add(value, false);
            }

            // Returns 0 only when the setter has flagged the item true. It returns 1 for an item
            // set to false and for an item seen for the first time.
            if (_dicSingleInstance[value])
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 指定menu項目が単一起動できる設定をする
        /// </summary>
        /// <param name="value">menu項目</param>
        /// <param name="status">単一起動設定</param>
        public static void SingleInstance(enmMenuItems value, bool status)
        {
            // Adds the item or overwrites it, so a later call for the same item replaces the
            // earlier status. The value sits in the static dictionary, which all callers share,
            // rather than in a single AppFolder instance.
            if (!_dicSingleInstance.ContainsKey(value))
            {
                _dicSingleInstance.Add(value, status);
            }
            else
            {
                _dicSingleInstance[value] = status;
            }
        }


        /// <summary>
        /// Commands that have an output folder. Each member is mapped to a folder name in
        /// CreateCommandFolder. A new member needs a matching case there, or it resolves to the
        /// application folder itself.
        /// </summary>
        public enum SWATCommand
        {
            ConditionalSuppress,
            CreateTechnicalDocument,
            LicenseCounter,
            AutoCheckIn,
            EditHoleDimText,
            CreateHoleTable,
            DXFFileOutput,
            CheckInSearch,
            SetLanguage,
            BulkEditLabel,
            PrintOut,
            PDMWGPropertyEdit,
            GetBodyInfo,
            CaptureImage,
            RenameFiles,
            OpenAssemblyEx,
            HoleColoring,
            InsertFixedPhrase,
            PropertyCheck
        }

        /// <summary>
        /// 単一起動のMenu item
        /// </summary>
        public enum enmMenuItems
        {
            NONE = 0,              // chenckboxのstatusの切換用
            /// <summary>
            /// The explicit values keep each item's integer fixed if members are reordered or
            /// inserted.
            /// </summary>
            CreateConquheel = 1,    // ベルヘルの形状作成
            SketchInvoluteCurve = 2,// インボリュート曲線
            SuitableDXF = 3,        // dxf対応
            ToleranceSet = 4        // 公差を設定        
        }
    }
}
