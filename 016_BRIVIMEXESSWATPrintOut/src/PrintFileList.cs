/*
 * Prints SolidWorks drawings in bulk and converts CAD files to other formats in bulk, both through
 * the running SldWorks instance, on a two-tab window. On the print tab, rows come from file and
 * folder dialogs or .zlst list files, and psForRows holds one print-settings entry per grid row at
 * the same index. Printing swaps the application page setup to a row's settings and then restores
 * it. On the convert tab, rows come from dialogs, folders, assembly references read with the
 * Document Manager, or .hlst lists, and each row stores indices into convertListExts that decide
 * how the file is opened and what it is saved as. PrintFileList_Load must build the format and
 * Parasolid tables before the combo boxes bind to them; it also sets iniFilePath, where every
 * dialog handler records the last folder it used under the Print or Out section.
 */
#region using...

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.swdocumentmgr;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;
#endregion

/* *************************************************
 * 
 * プリント及びコンバート一括出力機能ソース
 * 画面処理の他、各種チェック処理が記述されています。
 * "プリント" タブ内の機能と
 * "コンバート" タブ内の機能でソースが別れています。
 * 
 * 処理の流れ等はドキュメントを参照してください
 * 
 * *************************************************/

namespace BRIVIMEX.ES.SWAT.PrintOut
{
    /// <summary>
    /// プリント&コンバート一括出力クラス
    /// </summary>
    public partial class PrintFileList : Form
    {
        #region Default Value

        /// <summary>
        /// iniファイル
        /// </summary>
        private string iniFilePath = "";

        /// <summary>
        /// iniファイル名
        /// </summary>
        private const string INI_FILE_NAME = "PrintOut.ini";   

        /// <summary>一括出力用iniセクション[Print]</summary>
        private const string SECTION_PRINT = "Print";

        /// <summary>一括変換用iniセクション[Out]</summary>
        private const string SECTION_OUT = "Out";

        /// <summary>リストキー[List]</summary>
        private const string KEY_LIST = "List";

        /// <summary>リスト保存キー[Save]</summary>
        private const string KEY_SAVE = "Save";

        /// <summary>図面キー[File]</summary>
        private const string KEY_FILE = "File";

        /// <summary>フォルダキー[Folder]</summary>
        private const string KEY_FOLDER = "Folder";

        /// <summary>バージョンチェック</summary>
        private BRIVIMEX.ES.SWAT.Common.VersionCheck objVersion;

        #endregion

        #region DataGridViewColumnName
        /// <summary>
        /// プリント-ファイルリスト名称クラス
        /// </summary>
        private class GrdFileListColName
        {
            /// <summary>
            /// プリント-ファイルリスト-チェック-DataGridViewColumnName
            /// </summary>
            public const string COL_PRINT_CHECK = "colPrintCheck";

            /// <summary>
            /// プリント-ファイルリスト-ファイル名-DataGridViewColumnName
            /// </summary>
            public const string COL_PRINT_FILE_NAME = "colPrintFileName";

            /// <summary>
            /// プリント-ファイルリスト-フォルダパス-DataGridViewColumnName
            /// </summary>
            public const string COL_PRINT_FOLDER_PATH = "colPrintFolderPath";

            /// <summary>
            /// プリント-ファイルリスト-図面サイズ-DataGridViewColumnName
            /// </summary>
            public const string COL_PRINT_DRAWING_SIZE = "colPrintDrawingSize";

            /// <summary>
            /// プリント-ファイルリスト-プリンタ名-DataGridViewColumnName
            /// </summary>
            public const string COL_PRINT_PRINTER = "colPrintPrinter";

            /// <summary>
            /// プリント-ファイルリスト-印刷設定-DataGridViewColumnName
            /// </summary>
            public const string COL_PRINT_PRINTER_SETTING = "colPrintPrinterSetting";

            /// <summary>
            /// プリント-ファイルリスト-サイズ-DataGridViewColumnName
            /// </summary>
            public const string COL_PRINT_SIZE = "colPrintSize";

            /// <summary>
            /// プリント-ファイルリスト-結果-DataGridViewColumnName
            /// </summary>
            public const string COL_PRINT_RESULT = "colPrintResult";
        }

        /// <summary>
        /// コンバート-ファイルリスト名称クラス
        /// </summary>
        private class GrdConvertFileListColName
        {
            /// <summary>
            /// コンバート-ファイルリスト-チェック-DataGridViewColumnName
            /// </summary>
            public const string COL_CONVERT_CHECK = "colConvertCheck";

            /// <summary>
            /// コンバート-ファイルリスト-入力ファイル名-DataGridViewColumnName
            /// </summary>
            public const string COL_CONVERT_INPUT_FILE_NAME = "colConvertInputFileName";

            /// <summary>
            /// コンバート-ファイルリスト-入力ファイルパス-DataGridViewColumnName
            /// </summary>
            public const string COL_CONVERT_INPUT_FOLDER_NAME = "colConvertInputFolderName";

            /// <summary>
            /// コンバート-ファイルリスト-出力形式-DataGridViewColumnName
            /// </summary>
            public const string COL_CONVERT_OUTPUT_FORMAT = "colConvertOutputFormat";

            /// <summary>
            /// コンバート-ファイルリスト-出力形式バージョン-DataGridViewColumnName
            /// </summary>
            public const string COL_CONVERT_OUTPUT_FORMAT_VERSION = "colConvertOutputFormatVersion";

            /// <summary>
            /// コンバート-ファイルリスト-出力オプションPDFのみチェック-キー
            /// </summary>
            public const string COL_CONVERT_PDF_OPTION = "colConvertPDFOption";

            /// <summary>
            /// コンバート-ファイルリスト-出力名-DataGridViewColumnName
            /// </summary>
            public const string COL_CONVERT_OUTPUT_FILE_NAME = "colConvertOutputFileName";

            /// <summary>
            /// コンバート-ファイルリスト-出力フォルダ-DataGridViewColumnName
            /// </summary>
            public const string COL_CONVERT_OUTPUT_FOLDER_NAME = "colConvertOutputFolderName";

            /// <summary>
            /// コンバート-ファイルリスト-サイズ-DataGridViewColumnName
            /// </summary>
            public const string COL_CONVERT_FILE_SIZE = "colConvertFileSize";

            /// <summary>
            /// コンバート-ファイルリスト-結果-DataGridViewColumnName
            /// </summary>
            public const string COL_CONVERT_RESULT = "colConvertResult";

            /// <summary>
            /// コンバート-ファイルリスト-入力形式-DataGridViewColumnName
            /// </summary>
            public const string COL_CONVERT_INPUT_FORMAT = "colConvertInputFormat";
        }
    
        #endregion

        #region Enum
        /// <summary>
        /// プリント-リストファイル読込列名列挙体
        /// </summary>
        private enum ZlstListColName
        {
            /// <summary>ファイル名</summary>
            Filename,
            /// <summary>フォルダパス</summary>
            FolderName,
            /// <summary>プリンタ名</summary>
            PrinterName,
            /// <summary>印刷する用紙設定に従わせる</summary>
            DocumentSetting,
            /// <summary>用紙サイズ</summary>
            PrintSize,
            /// <summary>給紙する用紙トレイ情報</summary>
            PrintSource,
            /// <summary>印刷対象シート情報</summary>
            OutputSheet,
            /// <summary>部数</summary>
            Copies,
            /// <summary>印刷背景色</summary>
            PrintBack,
            /// <summary>用紙に合わせる or 縮尺で印刷するラジオボタン情報</summary>
            SizeSelect,
            /// <summary>縮尺設定値</summary>
            SizeScaleRate,
            /// <summary>フラグ　高品位印刷</summary>
            HighQuality,
            /// <summary>図面色の種類ラジオボタン情報</summary>
            ColorSelect
        }

        /// <summary>
        /// コンバート-リストファイル読込列名列挙体
        /// </summary>
        private enum HlstListColName
        {
            /// <summary>入力名前ファイル名</summary>
            InputFilename,
            /// <summary>入力名ファイルパス</summary>
            InputFolderName,
            /// <summary>出力形式情報</summary>
            OutputFormat,
            /// <summary>出力形式バージョン情報</summary>
            OutputFormatVersion,
            /// <summary>出力オプションPDFのみ情報</summary>
            OutputOption,
            /// <summary>出力名ファイル名</summary>
            OutputFileName,
            /// <summary>出力名ファイルパス</summary>
            OutputFolderName
        }

        /// <summary>
        /// 出力ファイルリストビューの出力形式フィルター種別列挙体
        /// </summary>
        private enum FilterKind
        {
            /// <summary>すべて</summary>
            All,

            /// <summary>出力可能形式のみ</summary>
            OnlyOutput,

            /// <summary>SolidWorksファイルのみ</summary>
            OnlySolidWorks,

            /// <summary>入力形式ファイルのみ</summary>
            OnlyInput
        }
        #endregion

        #region Struct Definition
        /// <summary>
        /// Convert構造体
        /// </summary>
        private class ConvertListExt
        {
            /// <summary>
            /// Convert構造体[ファイル名称]
            /// </summary>
            private string fileKindName;

            /// <summary>
            /// Convert-コンバート形式テーブル-ファイル名称-プロパティ
            /// </summary>
            public string FileKindName
            {
                get { return fileKindName; }
                set { fileKindName = value; }
            }

            /// <summary>
            /// Convert構造体[ファイル拡張子]
            /// </summary>
            private string fileExt = "";

            /// <summary>
            /// Convert-コンバート形式テーブル-ファイル拡張子-プロパティ
            /// </summary>
            public string FileExt
            {
                get { return fileExt; }
                set { fileExt = value; }
            }

            /// <summary>
            /// Convert構造体[SolidWorksファイルか]
            /// </summary>
            private bool isSolidWorksFile;

            /// <summary>
            /// Convert-コンバート形式テーブル- SolidWorksファイルか-プロパティ
            /// </summary>
            public bool IsSolidWorksFile
            {
                get { return isSolidWorksFile; }
                set { isSolidWorksFile = value; }
            }

            /// <summary>
            /// Convert構造体[出力対象か]
            /// </summary>
            private bool isOutput;

            /// <summary>
            /// Convert-コンバート形式テーブル-出力対象か-プロパティ
            /// </summary>
            public bool IsOutput
            {
                get { return isOutput; }
                set { isOutput = value; }
            }

            /// <summary>
            /// Convert構造体[Parasolid形式か]
            /// </summary>
            private bool isParasolid;

            /// <summary>
            /// Convert-コンバート形式テーブル-バージョンコンボに表示するか-プロパティ
            /// </summary>
            public bool IsParasolid
            {
                // IsParasolid is the flag that enables the version column and the batch version
                // combo, and that makes btnConvertOutput_Click require a version and write it to
                // the Parasolid user preference before saving.
                get { return isParasolid; }
                set { isParasolid = value; }
            }

            /// <summary>
            /// Convert構造体[入力対象か]
            /// </summary>
            private bool isInput;

            /// <summary>
            /// Convert-コンバート形式テーブル-入力対象か-プロパティ
            /// </summary>
            public bool IsInput
            {
                get { return isInput; }
                set { isInput = value; }
            }

            /// <summary>
            /// Convert構造体[図面のみ対象形式か]
            /// </summary>
            private bool isDraw;

            /// <summary>
            /// Convert-コンバート形式テーブル-図面のみ対象形式か-プロパティ
            /// </summary>
            public bool IsDraw
            {
                get { return isDraw; }
                set { isDraw = value; }
            }

            /// <summary>
            /// Convert構造体-コンストラクタ
            /// </summary>
            public ConvertListExt()
            {
                // The parameterless form leaves both strings empty and every flag false; it is not
                // used by SetConvertListExts, which always passes all seven values.
                fileKindName = "";
                fileExt = "";
                isSolidWorksFile = false;
                isOutput = false;
                isParasolid = false;
                isDraw = false;
            }

            /// <summary>
            /// Convert構造体-コンストラクタ
            /// </summary>
            /// <param name="pFileKindName">ファイルの種類名称</param>
            /// <param name="pFileExt">ファイルの拡張子</param>
            /// <param name="pIsSolidWorksFile">SolidWorksファイルかどうか</param>
            /// <param name="pIsOutput">出力可能かどうか</param>
            /// <param name="pIsParasolid">Parasolid形式か</param>
            /// <param name="pIsInput">入力可能かどうか</param>
            /// <param name="pIsDraw">図面のみか</param>
            public ConvertListExt(string pFileKindName, string pFileExt,
                                  bool pIsSolidWorksFile, bool pIsOutput,
                                  bool pIsParasolid, bool pIsInput,
                                  bool pIsDraw)
            {
                // Arguments are positional booleans in the order SolidWorks file, output,
                // Parasolid, input, drawing-only. For example, the X_B entry is built as (false,
                // true, true, true, false): not native, can be written, carries a Parasolid
                // version, and can be read.
                fileKindName = pFileKindName;
                fileExt = pFileExt;
                isSolidWorksFile = pIsSolidWorksFile;
                isOutput = pIsOutput;
                isParasolid = pIsParasolid;
                isInput = pIsInput;
                isDraw = pIsDraw;
            }

            /// <summary>
            /// コンバート形式テーブル[ファイルの種類名称]
            /// テーブルに登録されているコンバートの形式名称定数
            /// </summary>
            public class ConvertListKind
            {
                /// <summary>パーツ</summary> 
                public static string PARTS = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.PARTS;

                /// <summary>アセンブリ</summary>
                public static string ASSEMBLY = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.ASSEMBLY;

                /// <summary>図面</summary>
                public static string DRAWING = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.DRAWING;

                /// <summary>APS</summary>
                public const string PARASOLID = "Parasolid";

                /// <summary>APSバイナリー</summary>
                public const string PARASOLID_BINALY = "Parasolid Binaly";

                /// <summary>STEP</summary>
                public const string STEP = "STEP AP203/214";

                /// <summary>STEP_AP203</summary>
                public const string STEP_AP203 = "STEP AP203";

                /// <summary>STEP_AP214</summary>
                public const string STEP_AP214 = "STEP AP214";

                /// <summary>IGES</summary>
                public const string IGES = "IGES";

                /// <summary>STL</summary>
                public const string STL = "STL";

                /// <summary>DWG</summary>
                public const string DWG = "DWG";

                /// <summary>DXF</summary>
                public const string DXF = "DXF";

                /// <summary>PDF</summary>
                public const string PDF = "PDF";
            }
        }
        /// <summary>
        /// APSバージョン情報構造体
        /// </summary>
        private class ParasolidVersion
        {
            /// <summary>
            /// APSバージョン情報構造体[バージョン]
            /// </summary>
            private string version;

            /// <summary>
            /// APSバージョン情報構造体-バージョン-プロパティ
            /// </summary>
            public string Version
            {
                get { return version; }
                set { version = value; }
            }

            /// <summary>
            /// APSバージョン情報構造体[APSOutput情報]
            /// </summary>
            private int parasolidOutputversion;

            /// <summary>
            /// APSバージョン情報構造体-APSOutput情報-プロパティ
            /// </summary>
            public int ParasolidOutputversion
            {
                get { return parasolidOutputversion; }
                set { parasolidOutputversion = value; }
            }

            /// <summary>
            /// APSバージョン情報構造体-コンストラクタ
            /// </summary>
            /// <param name="pVersion">バージョン</param>
            /// <param name="pParasolidOutputversion">APSOutput情報</param>
            public ParasolidVersion(string pVersion, int pParasolidOutputversion)
            {
                // Version is only the text shown in the combo boxes. ParasolidOutputversion is
                // what the combos store as their Index value, what .hlst files save, and what
                // SetSaveParasolidVersion hands to SolidWorks.
                version = pVersion;
                parasolidOutputversion = pParasolidOutputversion;
            }
        }
        #endregion

        #region Constant

        /// <summary>
        /// コンバート-リストファイル-拡張子
        /// </summary>
        private const string CONVERT_LIST_EXT = "*.hlst";

        /// <summary>レポートファイル拡張子</summary>
        private const string RPORT_FILE_EXT_ONLY = ".RPT";

        /// <summary>SolidWorks-空間部品ファイル</summary>
        private const string PART_EXT = "*.SLDPRT";

        /// <summary>SolidWorks-空間アセンブリ拡張子</summary>
        private const string ASEM_EXT = "*.SLDASM";

        /// <summary>SolidWorks-空間図面拡張子</summary>
        private const string DRAW_EXT = "*.SLDDRW";

        /// <summary>APS2進拡張子</summary>
        private const string X_B_EXT = "*.X_B";

        /// <summary>APSテキスト拡張子</summary>
        private const string X_T_EXT = "*.X_T";

        /// <summary>STEP拡張子</summary>
        private const string STEP_EXT = "*.STEP";

        /// <summary>STP拡張子</summary>
        private const string STP_EXT = "*.STP";

        /// <summary>IGES拡張子</summary>
        private const string IGES_EXT = "*.IGES";

        /// <summary>IGS拡張子</summary>
        private const string IGS_EXT = "*.IGS";

        /// <summary>STL拡張子</summary>
        private const string STL_EXT = "*.STL";

        /// <summary>プリント-リストファイル-拡張子</summary>
        private const string LIST_EXT = "*.zlst";

        /// <summary>コンバート-リストファイル-拡張子</summary>
        private const string LIST_H_EXT = "*.hlst";

        /// <summary>ユーザー設定(トグル)-背景印刷</summary>
        private const int PREF_TOGGLE_PRINT_BACKGROUND = 159;

        /// <summary>ユーザー設定(整数値)-印刷時の図面色</summary>
        private const int PREF_INT_PRINTER_DRAWING_COLOR = 139;

        /// <summary>ユーザー設定(整数値)-Parasolid出力バージョン</summary>
        private const int PREF_INT_PARASOLID_VERSION = 89;

        /// <summary>ユーザー設定(整数値)-STEP AP</summary>
        private const int PREF_INT_STEP_AP = 75;

        /// <summary>ユーザー設定(整数値)-DXF/DWG出力シート設定</summary>
        private const int PREF_INT_DXF_SHEET = 253;

        /// <summary>ユーザー設定(文字列)-既定テンプレート</summary>
        private const int PREF_STRING_DEFAULT_TEMPLATE = 8;

        /// <summary>使用するページ設定</summary>
        private const int PAGE_SETUP_IN_USE = 1;

        #endregion

        #region Attribute

        /// <summary>
        /// SolidWorksアプリケーション
        /// </summary>
        private SldWorks swApp;

        /// <summary>
        /// Convert-テーブル-コンバート形式テーブル
        /// </summary>
        private List<ConvertListExt> convertListExts = new List<ConvertListExt>();

        /// <summary>
        /// Convert-テーブル-Parasolidバージョン情報テーブル
        /// </summary>
        private List<ParasolidVersion> ParasolidVersions = new List<ParasolidVersion>();

        /// <summary>
        /// プリント パネル グループ(行毎)
        /// </summary>
        private List<PrintSetting.PrintSettingStruct> psForRows = new List<PrintSetting.PrintSettingStruct>();

        /// <summary>
        /// プリント-プリント詳細設定-構造体 (プリント パネル グループ)用
        /// </summary>
        private PrintSetting.PrintSettingStruct psAll;

        /// <summary>
        /// プリント-グリッド プリンタ列プルダウン処理用
        /// </summary>
        private DataGridViewComboBoxEditingControl grdFileListComboBox;

        /// <summary>
        /// コンバート-グリッド プルダウン処理用
        /// </summary>
        private DataGridViewComboBoxEditingControl grdConvertComboBox;

        /// <summary>
        /// プリント-グリッドの行ID
        /// </summary>
        private int grdFileListCurrentRowIndex = -1;

        /// <summary>
        /// コンバート-グリッドの行ID
        /// </summary>
        private int grdConvertCurrentRowIndex = -1;

        #region AddinUtility

        /// <summary>
        /// SwDMClassFactoryインスタンス
        /// </summary>
        private static SwDMClassFactory swClassFact = null;

        /// <summary>
        /// SwDMApplicationインスタンス
        /// </summary>
        private static SwDMApplication swDocMgr = null;

        /// <summary>
        /// 参照ファイル取得用引数
        /// </summary>
        private static SwDMSearchOption swSearchOpt = null;
        #endregion

        /// <summary>
        /// プリント-コンバート表示用コンボリストのValueMember定数
        /// </summary>
        private const string COMBO_VALUE_MEMBER = "Index";

        /// <summary>
        /// コンバート-コンバート表示用コンボリスト-形式用 コンボボックの項目Text DisplayMember定数
        /// </summary>
        private const string COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT = "OutputFormat";

        /// <summary>
        /// プリント-コンバート表示用コンボリスト-形式バージョン用 コンボボックの項目Text DisplayMember定数
        /// </summary>
        private const string COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT_VERSION = "OutputFormatVersion";
        #endregion

        #region Create / Load / Dispose

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintFileList(SldWorks _swApp)
        {
            // The Document Manager objects are static fields, so building a second form replaces
            // them for every instance. swSearchOpt obtained here is the search option later passed
            // to GetAllExternalReferences when assembly references are collected.
            swApp = _swApp;

            //ドキュメントインスタンスの作成
            swClassFact = new SwDMClassFactoryClass();

            // ドキュメント マネージャ オブジェクトを取得
            swDocMgr = DmUtility.GetDocumentManagerApplication(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.APP_NAME);

            // ドキュメント マネージャ サーチ オプション オブジェクトを取得
            swSearchOpt = swDocMgr.GetSearchOptionObject();

            //コンポーネントの初期化
            InitializeComponent();
        }

        /// <summary>
        /// FormLoad処理(初期処理)
        /// </summary>
        private void PrintFileList_Load(object sender, EventArgs e)
        {
            // DataGridViewのプリントコンボボックス内アイテム設定
            SetPrinterDgCombo();

            // プリントコンボボックス内アイテム設定
            SetPrinterChoiceCombo();

            // プリントパネルグループプリント詳細構造体初期化
            InitPrintSettingStruct();

            // コンバート-テーブル-コンバート形式テーブル設定
            SetConvertListExts();

            // Parasolidバージョン情報テーブル設定
            SetParasolidVersion();

            // 出力形式コンボボックス内アイテム設定          (dgv)
            SetOutputFormatDgCombo();

            // 出力形式バージョンコンボボックス内アイテム設定(dgv)
            SetOutputFormatVersionDgCombo();

            // 出力形式コンボボックス内アイテム設定          (cmb)
            SetCmbConvertOutputFormat();

            // 出力形式バージョンコンボボックス内アイテム設定(cmb)
            SetCmbConvertOutputFormatVersion();

            // 一括設定コントロールの初期化
            InitBatchControls();

            // iniファイルのパス設定
            string PrintOutFolder = new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.PrintOut);
            // Every Print and Out dialog handler reads and writes its last-used folder through
            // this path, so it has to be set before the user can press any button; Load runs
            // before the form takes input.
            iniFilePath = PrintOutFolder + "\\" + INI_FILE_NAME;
            // iniファイルがない場合作成
            if (!File.Exists(iniFilePath))
            {
                // File.Create returns an open stream; closing it at once releases the handle so
                // that the later ini reads and writes can open the file. A new file is empty, so
                // every key reads back empty and GetLastShowFolderPath falls back to the desktop.
                File.Create(iniFilePath).Close();
            }

            // バージョンチェック
            objVersion = new BRIVIMEX.ES.SWAT.Common.VersionCheck(swApp);

        }

        /// <summary>
        /// Releases the designer component container when the form is disposed explicitly, then
        /// lets the base Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// プリンタ選択コンボボックス設定
        /// </summary>
        private void SetPrinterChoiceCombo()
        {
            //グリッドのコンボ
            cmbPrinterChoice.Items.Clear();

            //プリンタ名を加える
            foreach (String printerName in PrinterSettings.InstalledPrinters)
            {
                // Names come from the Windows list of installed printers. btnListRead_Click later
                // tests a saved printer name against these items before it trusts the saved print
                // settings.
                cmbPrinterChoice.Items.Add(printerName);
            }
            // With a DropDownList combo, an empty text means nothing is selected, so both batch
            // printer buttons refuse to run until the user picks a printer. psAll is replaced by
            // InitPrintSettingStruct right after this call, and that also leaves the printer name
            // empty.
            cmbPrinterChoice.Text = "";
            psAll.PrinterName = cmbPrinterChoice.Text;
        }

        /// <summary>
        /// プリントComboBox設定
        /// </summary>
        private void SetPrinterDgCombo()
        {
            //グリッドのコンボ
            DataGridViewComboBoxColumn dccCbo = (DataGridViewComboBoxColumn)grdFileList.Columns["colPrintPrinter"];

            // プリンタ名を加える
            foreach (String printerName in PrinterSettings.InstalledPrinters)
            {
                // The column's item list is the set of values its cells may show. New rows start
                // with an empty printer value, and btnPrint_Click treats an empty printer as a
                // reason to stop.
                dccCbo.Items.Add(printerName);
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitPrintSettingStruct()
        {
            // プリント詳細構造体初期化
            psAll = InitPrintSetting();
        }
        #endregion

        #region Print [Methods]

        /// <summary>
        /// 最後に表示したフォルダのパスを取得する
        /// </summary>
        /// <param name="Section">iniセクション</param>
        /// <param name="List">iniキー</param>
        /// <returns>フォルダパス(存在しない場合はデスクトップ)</returns>
        private string GetLastShowFolderPath(string Section, string List)
        {
            // The value is whatever was saved under the section and key, or empty when nothing was
            // saved yet. A missing or empty path fails Directory.Exists, so for example the first
            // use of Print/File opens at the desktop.
            string folderPath = Utility.GetIniFileString(Section, List, iniFilePath);
            if (!Directory.Exists(folderPath))
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            return folderPath;
        }

        /// <summary>
        /// 印刷ファイルリストビューの追加処理
        /// </summary>
        /// <param name="file">FileInfoオブジェクト</param>
        private void AddFile(FileInfo file)
        {
            // Files that do not exist are skipped without a message. The checks run in this order:
            // extension, SolidWorks file version, duplicate row. Only after all three pass is the
            // drawing opened to read its sheet size, so rejected files are never loaded.
            if (file.Exists)
            {
                // 拡張子のチェック
                if (!file.Extension.ToUpper().Equals(DRAW_EXT.Replace("*", "")))
                {
                    // The extension is compared in upper case with ".SLDDRW", so "part.sldprt" is
                    // dropped silently here; folder adds rely on this to ignore other files.
                    return;
                }

                // バージョンのチェック
                if (!CheckFileVersion(file))
                {
                    // The warning names the file and then returns, so one file that is too new
                    // does not stop the other files of a multi-select or folder add.
                    Common.Message.ShowWarningMessage(PrintOut.APP_NAME,
                                                      file.FullName +
                                                      BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_039);
                    return;
                }

                // リスト内の重複を防ぐ
                foreach (DataGridViewRow row in grdFileList.Rows)
                {
                    // A duplicate means the same file name and the same folder string, compared
                    // with exact, case-sensitive string equality.
                    if (file.Name == (string)row.Cells[GrdFileListColName.COL_PRINT_FILE_NAME].Value &&
                        file.DirectoryName == (string)row.Cells[GrdFileListColName.COL_PRINT_FOLDER_PATH].Value)
                    {
                        // Answering Yes leaves the loop and adds the file again as a further row;
                        // answering No skips this file.
                        if (Common.Message.ShowYesNoMessage(PrintOut.APP_NAME, file.FullName + Environment.NewLine
                            + BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_005) == DialogResult.Yes)
                        {
                            break;
                        }
                        return;
                    }
                }

                // 図面サイズ取得
                string sheetSize = GetSheetSize(file);

                // 登録
                grdFileList.RowCount += 1;
                // RowCount grows by one and the new row is always the last one, so its index
                // equals psForRows.Count before the Add below; that keeps grid rows and settings
                // aligned.
                DataGridViewRow r = grdFileList.Rows[grdFileList.RowCount - 1];
                r.Cells[GrdFileListColName.COL_PRINT_CHECK].Value = false;
                r.Cells[GrdFileListColName.COL_PRINT_FILE_NAME].Value = file.Name;
                r.Cells[GrdFileListColName.COL_PRINT_DRAWING_SIZE].Value = sheetSize;
                r.Cells[GrdFileListColName.COL_PRINT_FOLDER_PATH].Value = file.DirectoryName;
                r.Cells[GrdFileListColName.COL_PRINT_SIZE].Value = ConvertPrintSize(file.Length);
                r.Cells[GrdFileListColName.COL_PRINT_PRINTER].Value = "";
                r.Cells[GrdFileListColName.COL_PRINT_RESULT].Value = "";

                // 印刷設定の初期値
                PrintSetting.PrintSettingStruct ps = InitPrintSetting();
                // psForRows[i] belongs to grid row i. Every add, delete and settings change in
                // this file updates both collections at the same index, and printing, saving and
                // the tooltips read the settings by row index.
                psForRows.Add(ps);
                // The tooltip of the settings button reflects the new defaults; with no printer
                // chosen yet, MakePrintSettingToolTips returns only its MSG_006 text.
                r.Cells[GrdFileListColName.COL_PRINT_PRINTER_SETTING].ToolTipText = MakePrintSettingToolTips(ps);

                // New rows are left unselected, so a following Delete key press does not remove
                // them.
                r.Selected = false;
            }
        }

        /// <summary>
        /// 図面のシートサイズを取得する
        /// </summary>
        /// <param name="file">図面ファイル</param>
        /// <returns>シートサイズ名称</returns>
        private string GetSheetSize(FileInfo file)
        {
            // The drawing is opened only to read its first sheet; DoEvents lets the form repaint
            // while SolidWorks loads the file.
            ModelDoc2 swModel = SwUtility.OpenModelDoc(file.FullName, false);
            System.Windows.Forms.Application.DoEvents();

            // The size stays empty when the drawing cannot be opened, and the grid then shows a
            // blank size.
            string sheetSize = string.Empty;
            double width = double.MinValue;
            double height = double.MinValue;

            if (swModel != null)
            {
                // The drawing's feature tree is walked from the first feature; each sheet appears
                // as a feature of type "DrSheet".
                Feature swFeature = (Feature)swModel.FirstFeature();
                while (swFeature != null)
                {
                    // 最初のシートのサイズを取得
                    if (swFeature.GetTypeName2() == "DrSheet")
                    {
                        Sheet swSheet = (Sheet)swFeature.GetSpecificFeature2();
                        // GetSize returns a swDwgPaperSizes_e value and fills width and height. A0
                        // to A3 map to their names, the two A4 cases become "A4_h" and "A4_v", and
                        // every other size, custom ones included, shows "-".
                        switch (swSheet.GetSize(ref width, ref height))
                        {
                            case (int)swDwgPaperSizes_e.swDwgPaperA0size:
                                sheetSize = "A0";
                                break;
                            case (int)swDwgPaperSizes_e.swDwgPaperA1size:
                                sheetSize = "A1";
                                break;
                            case (int)swDwgPaperSizes_e.swDwgPaperA2size:
                                sheetSize = "A2";
                                break;
                            case (int)swDwgPaperSizes_e.swDwgPaperA3size:
                                sheetSize = "A3";
                                break;
                            case (int)swDwgPaperSizes_e.swDwgPaperA4size:
                                sheetSize = "A4_h";
                                break;
                            case (int)swDwgPaperSizes_e.swDwgPaperA4sizeVertical:
                                sheetSize = "A4_v";
                                break;
                            default:
                                sheetSize = "-";
                                break;
                        }
                        // Only the first sheet found decides the result; later sheets are not
                        // examined.
                        break;
                    }
                    swFeature = (Feature)swFeature.GetNextFeature();
                }
                // The drawing is closed by its file name, which is what CloseDoc receives here, so
                // the drawing does not stay open in the session.
                swApp.CloseDoc(file.Name);
            }
            return sheetSize;
        }

        /// <summary>
        /// ファイルサイズの表示文字列作成
        /// </summary>
        /// <param name="fileLength">ファイルサイズ</param>
        /// <returns>表示文字列</returns>
        private string ConvertPrintSize(double fileLength)
        {
            string printSize = "";
            // Sizes from 1024 bytes up are shown in whole kilobytes, rounded up. For example, 1536
            // bytes gives 1.5, rounded up to "2K"; exactly 1024 gives "1K"; 1023 stays "1023".
            if (fileLength >= 1024)
            {
                printSize = Math.Ceiling(fileLength / 1024).ToString() + "K";
            }
            else
            {
                printSize = fileLength.ToString();
            }
            return printSize;
        }

        /// <summary>
        /// 図面の印刷処理
        /// </summary>
        /// <param name="fileName">図面ファイルパス</param>
        /// <param name="ps">印刷設定</param>
        /// <returns>印刷したか</returns>
        private bool PrintDrawFile(string fileName, PrintSetting.PrintSettingStruct ps)
        {
            bool isPrint = false;
            int err = 0;
            int warn = 0;

            // The drawing is opened silently as a drawing document; err and warn are filled but
            // not inspected, and only a null model counts as failure.
            ModelDoc2 swModel = swApp.OpenDoc6(fileName, (int)swDocumentTypes_e.swDocDRAWING,
                                               (int)swOpenDocOptions_e.swOpenDocOptions_Silent,
                                               "", ref err, ref warn);
            if (swModel != null)
            {
                // When the row does not follow the document's own page setup, the document's
                // UsePageSetup is switched to PAGE_SETUP_IN_USE. btnPrint_Click has already
                // written the row's paper, scale, colour and resolution into the application page
                // setup in that case.
                if (!ps.AllowDocument)
                {
                    swModel.Extension.UsePageSetup = PAGE_SETUP_IN_USE;
                }

                // 印刷範囲(アクティブシートのみの場合)
                int[] printRange = null;
                // printRange stays null unless only the active sheet is wanted. It then holds the
                // 1-based position of the current sheet twice: a current sheet third in
                // GetSheetNames gives {3, 3}. If no name matches, both entries stay 0.
                if (ps.OnlyActiveSheet)
                {
                    printRange = new int[2];
                    DrawingDoc swDraw = (DrawingDoc)swModel;
                    string currentSheetName = ((Sheet)swDraw.GetCurrentSheet()).GetName();
                    string[] sheetNames = (string[])swDraw.GetSheetNames();
                    for (int i = 0; i < sheetNames.Length; i++)
                    {
                        if (sheetNames[i].Equals(currentSheetName))
                        {
                            printRange[0] = i + 1;
                            printRange[1] = i + 1;
                            break;
                        }
                    }
                }

                // Copies and printer name come from the row's settings; the drawing is closed by
                // its full path right after printing.
                swModel.Extension.PrintOut2(printRange, ps.Copies, true, ps.PrinterName, "");
                swApp.CloseDoc(swModel.GetPathName());

                // 開いているドキュメントを閉じる
                EnumDocuments2 enumDocs = swApp.EnumDocuments2();
                // All documents still open in the session are then enumerated and closed one by
                // one until Next returns nothing. This closes every open document, including any
                // that were open before printing started.
                if (enumDocs != null)
                {
                    while (true)
                    {
                        ModelDoc2 swDoc = null;
                        int fetched = 0;
                        enumDocs.Next(1, out swDoc, ref fetched);
                        if (swDoc == null)
                        {
                            break;
                        }
                        swApp.CloseDoc(swDoc.GetPathName());
                    }
                }
                // The result is true whenever the drawing could be opened, so btnPrint_Click marks
                // a row as failed only when the open returned null.
                isPrint = true;
            }
            return isPrint;
        }

        /// <summary>
        /// 背景印刷設定取得
        /// </summary>
        private bool GetPrintBackground()
        {
            // Reads the application toggle named by PREF_TOGGLE_PRINT_BACKGROUND; InitPrintSetting
            // uses it as the default PrintBack of every new row.
            return swApp.GetUserPreferenceToggle(PREF_TOGGLE_PRINT_BACKGROUND);
        }

        /// <summary>
        /// 背景印刷設定
        /// </summary>
        private void SetPrintBackground(bool value)
        {
            // btnPrint_Click writes each row's PrintBack here before printing and does not set it
            // back afterwards.
            swApp.SetUserPreferenceToggle(PREF_TOGGLE_PRINT_BACKGROUND, value);
        }

        /// <summary>
        /// 印刷時の図面色取得
        /// </summary>
        private int GetPageSetupPrinterDrawingColor()
        {
            // Reads the application integer preference for the drawing colour used in print, so it
            // can be restored afterwards.
            return swApp.GetUserPreferenceIntegerValue(PREF_INT_PRINTER_DRAWING_COLOR);
        }

        /// <summary>
        /// 印刷時の図面色設定
        /// </summary>
        private void SetPageSetupPrinterDrawingColor(int value)
        {
            // The value written is the code chosen in GetDefaultAndSetPrintSetting, or the saved
            // value when restoring.
            swApp.SetUserPreferenceIntegerValue(PREF_INT_PRINTER_DRAWING_COLOR, value);
        }

        /// <summary>
        /// 現在の印刷設定を退避し、指定の印刷設定を反映する
        /// </summary>
        private void GetDefaultAndSetPrintSetting(ref int color, ref int size, ref int source, ref bool fit,
                                                  ref double scale, ref bool useResolution, ref int resolution,
                                                  PrintSetting.PrintSettingStruct ps)
        {
            // The page setup changed here belongs to the application, and it is reached through a
            // temporary new part built from the default template. Part windows are hidden for
            // that, and SetDefaultPrintSetting makes them visible again, so the two methods must
            // always run as a pair around one print.
            swApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);
            string template = swApp.GetUserPreferenceStringValue(PREF_STRING_DEFAULT_TEMPLATE);
            ModelDoc2 swModel = (ModelDoc2)swApp.NewDocument(template, 0, 0, 0);

            // 現在の設定を退避
            color = GetPageSetupPrinterDrawingColor();
            // The current colour, paper size, paper source, fit, scale and resolution settings are
            // copied into the caller's ref variables before anything is changed, so
            // SetDefaultPrintSetting can write them back.
            PageSetup pageSetup = swModel.Extension.AppPageSetup;
            size = pageSetup.PrinterPaperSize;
            source = pageSetup.PrinterPaperSource;
            fit = pageSetup.ScaleToFit;
            scale = pageSetup.Scale2;
            useResolution = pageSetup.GetUseDefaultResolution();
            resolution = pageSetup.GetResolution();

            // 図面色
            int drawingColor = 0;
            // The colour code starts at 0 and each set flag overrides the previous one, giving
            // Auto 1, Grey 2, Monochrome 3. If several flags were set the last one wins; if none
            // is set the code stays 0.
            if (ps.pds.ColorAuto)
            {
                drawingColor = 1;
            }
            if (ps.pds.ColorGrey)
            {
                drawingColor = 2;
            }
            if (ps.pds.ColorMonochrome)
            {
                drawingColor = 3;
            }
            SetPageSetupPrinterDrawingColor(drawingColor);

            // 用紙
            pageSetup.PrinterPaperSize = ps.PrintSize;
            // PrintSize and PrintSource are printer RawKind values, as validated in
            // LoadPrintSetting or taken from the printer defaults.
            pageSetup.PrinterPaperSource = ps.PrintSource;

            // 縮尺
            if (ps.pds.SizeFit)
            {
                // Fit to page ignores the scale; otherwise fit is turned off and Scale2 receives
                // the percentage, 100 by default.
                pageSetup.ScaleToFit = true;
            }
            else
            {
                pageSetup.ScaleToFit = false;
                pageSetup.Scale2 = ps.pds.SizeScaleRate;
            }

            // 高品位印刷
            if (ps.pds.HighQuality)
            {
                // High quality sets the resolution to HighQualityDPI. There is no else branch, so
                // without high quality the current resolution stays as it is until the restore
                // step writes back the saved one.
                pageSetup.SetResolution(false, ps.HighQualityDPI);
            }

            // The temporary part is closed again; the page setup changes stay in the application.
            swApp.CloseDoc(swModel.GetPathName());
        }

        /// <summary>
        /// 退避した印刷設定に戻す
        /// </summary>
        private void SetDefaultPrintSetting(int color, int size, int source, bool fit,
                                            double scale, bool useResolution, int resolution)
        {
            // Uses the same temporary-part route as GetDefaultAndSetPrintSetting to reach the
            // application page setup and write back the values saved there.
            string template = swApp.GetUserPreferenceStringValue(PREF_STRING_DEFAULT_TEMPLATE);
            ModelDoc2 swModel = (ModelDoc2)swApp.NewDocument(template, 0, 0, 0);

            SetPageSetupPrinterDrawingColor(color);
            PageSetup pageSetup = swModel.Extension.AppPageSetup;
            pageSetup.PrinterPaperSize = size;
            pageSetup.PrinterPaperSource = source;
            pageSetup.ScaleToFit = fit;
            pageSetup.Scale2 = scale;
            // The saved "use default resolution" flag and the saved resolution are written back
            // together in one call.
            pageSetup.SetResolution(useResolution, resolution);

            swApp.CloseDoc(swModel.GetPathName());
            // This undoes the hiding of part windows done at the start of
            // GetDefaultAndSetPrintSetting.
            swApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
        }

        /// <summary>
        /// 印刷設定の初期値を作成する
        /// </summary>
        /// <returns>印刷設定</returns>
        private PrintSetting.PrintSettingStruct InitPrintSetting()
        {
            // Default settings: no printer, follow the document's page setup, paper size and
            // source 0, all sheets, one copy, fit to page with a 100 percent scale kept, no high
            // quality, automatic colour, and background printing taken from the current
            // application toggle. New rows, psAll and the fallback paths of LoadPrintSetting all
            // start from it.
            PrintSetting.PrintSettingStruct ps = new PrintSetting.PrintSettingStruct();
            ps.PrinterName = "";
            ps.AllowDocument = true;
            ps.PrintSize = 0;
            ps.PrintSource = 0;
            ps.AllSheet = true;
            ps.OnlyActiveSheet = false;
            ps.Copies = 1;
            ps.PrintBack = GetPrintBackground();
            ps.pds = new PrintDetailSetting.PrintDetailSettingStruct();
            ps.pds.SizeFit = true;
            ps.pds.SizeScale = false;
            ps.pds.SizeScaleRate = 100;
            ps.pds.HighQuality = false;
            ps.pds.ColorAuto = true;
            ps.pds.ColorGrey = false;
            ps.pds.ColorMonochrome = false;
            return ps;
        }

        /// <summary>
        /// 全行のチェックボックスを変更する
        /// </summary>
        /// <param name="grd">対象グリッド</param>
        /// <param name="rowName">チェック列名</param>
        /// <param name="checkedVal">設定値</param>
        private void checkAllChange(DataGridView grd, string rowName, bool checkedVal)
        {
            // rowName is the name of the checkbox column; every row is set to the same value,
            // including rows that are currently being edited.
            foreach (DataGridViewRow row in grd.Rows)
            {
                row.Cells[rowName].Value = checkedVal;
            }
        }

        /// <summary>
        /// リストファイル保存用の印刷設定文字列を作成する
        /// </summary>
        /// <param name="ps">印刷設定</param>
        /// <returns>カンマ区切りの印刷設定</returns>
        private string MakePrintSettingInfo(PrintSetting.PrintSettingStruct ps)
        {
            // Builds 11 fields, each led by a comma, in ZlstListColName order from PrinterName to
            // ColorSelect. btnListSave_Click puts "name,folder" in front, so a saved line has
            // exactly 13 fields, the count btnListRead_Click expects. Default settings with
            // background off give ",,1,0,0,0,1,0,0,100,0,0".
            StringBuilder sb = new StringBuilder();
            string value = "";

            // プリンタ名
            sb.Append("," + ps.PrinterName);

            // 用紙設定に従う
            value = "0";
            if (ps.AllowDocument)
            {
                value = "1";
            }
            sb.Append("," + value);

            // 用紙サイズ・給紙
            sb.Append("," + ps.PrintSize.ToString());
            sb.Append("," + ps.PrintSource.ToString());

            // 印刷対象シート
            value = "";
            // All sheets writes 0 and active sheet only writes 1. If neither flag is set the field
            // is empty, which LoadPrintSetting treats as a format error.
            if (ps.AllSheet)
            {
                value = "0";
            }
            else if (ps.OnlyActiveSheet)
            {
                value = "1";
            }
            sb.Append("," + value);

            // 部数
            sb.Append("," + ps.Copies.ToString());

            // 背景印刷
            value = "0";
            if (ps.PrintBack)
            {
                value = "1";
            }
            sb.Append("," + value);

            // 用紙に合わせる or 縮尺
            value = "";
            // Fit writes 0 and scale writes 1, followed by the scale rate; if neither flag is set
            // the field is empty and will not parse back.
            if (ps.pds.SizeFit)
            {
                value = "0";
            }
            else if (ps.pds.SizeScale)
            {
                value = "1";
            }
            sb.Append("," + value);
            sb.Append("," + ps.pds.SizeScaleRate.ToString());

            // 高品位印刷
            value = "0";
            if (ps.pds.HighQuality)
            {
                value = "1";
            }
            sb.Append("," + value);

            // 図面色
            value = "";
            // Colour is written as 0 Auto, 1 Grey or 2 Monochrome. These codes differ from the 1
            // to 3 codes written to the application preference in GetDefaultAndSetPrintSetting.
            if (ps.pds.ColorAuto)
            {
                value = "0";
            }
            else if (ps.pds.ColorGrey)
            {
                value = "1";
            }
            else if (ps.pds.ColorMonochrome)
            {
                value = "2";
            }
            sb.Append("," + value);

            return sb.ToString();
        }

        /// <summary>
        /// 印刷ファイルリストビューの追加処理(印刷設定付きリストから読込み)
        /// </summary>
        /// <param name="file">FileInfoオブジェクト</param>
        /// <param name="data">リストファイルの1行</param>
        private void AddFileWithPrintInfo(FileInfo file, string[] data)
        {
            // Passes the same extension, version and duplicate checks as AddFile, but builds the
            // row's settings from the saved list line instead of the defaults.
            if (file.Exists)
            {
                // 拡張子のチェック
                if (!file.Extension.ToUpper().Equals(DRAW_EXT.Replace("*", "")))
                {
                    return;
                }

                // バージョンのチェック
                if (!CheckFileVersion(file))
                {
                    Common.Message.ShowWarningMessage(PrintOut.APP_NAME,
                                                      file.FullName +
                                                      BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_039);
                    return;
                }

                // 重複チェック
                foreach (DataGridViewRow row in grdFileList.Rows)
                {
                    if (file.Name == (string)row.Cells[GrdFileListColName.COL_PRINT_FILE_NAME].Value &&
                        file.DirectoryName == (string)row.Cells[GrdFileListColName.COL_PRINT_FOLDER_PATH].Value)
                    {
                        if (Common.Message.ShowYesNoMessage(PrintOut.APP_NAME, file.FullName + Environment.NewLine
                            + BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_005) == DialogResult.Yes)
                        {
                            break;
                        }
                        return;
                    }
                }

                // 登録
                grdFileList.RowCount += 1;
                DataGridViewRow r = grdFileList.Rows[grdFileList.RowCount - 1];

                // The settings are added to psForRows before any cell is filled, at the index of
                // the row just appended, so row and settings stay aligned.
                PrintSetting.PrintSettingStruct ps = LoadPrintSetting(data);
                psForRows.Add(ps);

                r.Cells[GrdFileListColName.COL_PRINT_CHECK].Value = false;
                r.Cells[GrdFileListColName.COL_PRINT_FILE_NAME].Value = file.Name;
                r.Cells[GrdFileListColName.COL_PRINT_FOLDER_PATH].Value = file.DirectoryName;
                string sheetSize = GetSheetSize(file);
                r.Cells[GrdFileListColName.COL_PRINT_DRAWING_SIZE].Value = sheetSize;
                r.Cells[GrdFileListColName.COL_PRINT_SIZE].Value = ConvertPrintSize(file.Length);
                // The printer cell shows the printer kept by LoadPrintSetting, which is empty when
                // the saved printer was not installed.
                r.Cells[GrdFileListColName.COL_PRINT_PRINTER].Value = ps.PrinterName;
                r.Cells[GrdFileListColName.COL_PRINT_RESULT].Value = "";
                r.Cells[GrdFileListColName.COL_PRINT_PRINTER_SETTING].ToolTipText = MakePrintSettingToolTips(ps);

                r.Selected = false;
            }
        }

        /// <summary>
        /// リストファイルの1行から印刷設定を作成する
        /// 不正な値がある場合はプリンタの既定値を使用する
        /// </summary>
        /// <param name="data">リストファイルの1行</param>
        /// <returns>印刷設定</returns>
        private PrintSetting.PrintSettingStruct LoadPrintSetting(string[] data)
        {
            // Two flags drive the result: isValid stays true only while the printer, paper size
            // and paper source exist on this machine, and isFormat stays true only while every
            // text field has an expected value. Either one failing sends the method to the default
            // fallback at the end.
            PrintSetting.PrintSettingStruct ps = new PrintSetting.PrintSettingStruct();
            PrintDocument pd = new PrintDocument();
            bool isValid = false;
            bool isFormat = true;

            // プリンタの存在チェック
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                // The saved printer must match an installed printer name exactly; if none matches,
                // plain defaults with no printer are returned at once.
                if (printerName == data[(int)ZlstListColName.PrinterName])
                {
                    isValid = true;
                    break;
                }
            }
            if (!isValid)
            {
                return InitPrintSetting();
            }

            ps.PrinterName = data[(int)ZlstListColName.PrinterName];
            pd.PrinterSettings.PrinterName = ps.PrinterName;

            // 用紙設定に従う
            switch (data[(int)ZlstListColName.DocumentSetting])
            {
                // "0" means the row uses its own page setup and "1" means it follows the document;
                // any other text is a format error.
                case "0":
                    ps.AllowDocument = false;
                    break;
                case "1":
                    ps.AllowDocument = true;
                    break;
                default:
                    isFormat = false;
                    break;
            }

            // Paper, source, background, scale, quality and colour are read only when the row uses
            // its own page setup. When the row follows the document, these fields are ignored and
            // are never assigned in ps.
            if (isFormat && !ps.AllowDocument)
            {
                // 用紙サイズ
                if (isValid)
                {
                    isValid = false;
                    foreach (PaperSize paperSize in pd.PrinterSettings.PaperSizes)
                    {
                        // The saved size must be one of the RawKind values this printer lists.
                        // Each comparison converts the field with Convert.ToInt32, which throws on
                        // non-numeric text.
                        if (paperSize.RawKind == Convert.ToInt32(data[(int)ZlstListColName.PrintSize]))
                        {
                            isValid = true;
                            break;
                        }
                    }
                }
                // After a match the same field is parsed into ps.PrintSize; a failed parse would
                // leave 0.
                if (isValid && !int.TryParse(data[(int)ZlstListColName.PrintSize], out ps.PrintSize))
                {
                    ps.PrintSize = 0;
                }

                // 給紙
                if (isValid)
                {
                    isValid = false;
                    // A source of "0" is accepted when the printer reports no paper sources at
                    // all; otherwise the value must be one of the listed source RawKind values.
                    if (data[(int)ZlstListColName.PrintSource] == "0" && pd.PrinterSettings.PaperSources.Count == 0)
                    {
                        isValid = true;
                    }
                    foreach (PaperSource paperSource in pd.PrinterSettings.PaperSources)
                    {
                        if (paperSource.RawKind == Convert.ToInt32(data[(int)ZlstListColName.PrintSource]))
                        {
                            isValid = true;
                            break;
                        }
                    }
                }
                if (isValid && !int.TryParse(data[(int)ZlstListColName.PrintSource], out ps.PrintSource))
                {
                    ps.PrintSource = 0;
                }

                // 背景印刷
                switch (data[(int)ZlstListColName.PrintBack])
                {
                    // Background printing accepts only "0" or "1"; anything else is a format
                    // error.
                    case "0":
                        ps.PrintBack = false;
                        break;
                    case "1":
                        ps.PrintBack = true;
                        break;
                    default:
                        isFormat = false;
                        break;
                }

                // The detail settings start fresh, so any flag not set by the switches below keeps
                // its default.
                ps.pds = new PrintDetailSetting.PrintDetailSettingStruct();

                // 用紙に合わせる or 縮尺
                if (isFormat)
                {
                    // SizeSelect "0" chooses fit and "1" chooses scale; in both cases an
                    // unparsable rate falls back to 100. Any other value marks a format error but
                    // still sets fit.
                    ps.pds.SizeFit = false;
                    ps.pds.SizeScale = false;
                    switch (data[(int)ZlstListColName.SizeSelect])
                    {
                        case "0":
                            ps.pds.SizeFit = true;
                            if (!int.TryParse(data[(int)ZlstListColName.SizeScaleRate], out ps.pds.SizeScaleRate))
                            {
                                ps.pds.SizeScaleRate = 100;
                            }
                            break;
                        case "1":
                            ps.pds.SizeScale = true;
                            if (!int.TryParse(data[(int)ZlstListColName.SizeScaleRate], out ps.pds.SizeScaleRate))
                            {
                                ps.pds.SizeScaleRate = 100;
                            }
                            break;
                        default:
                            isFormat = false;
                            ps.pds.SizeFit = true;
                            break;
                    }
                }

                // 高品位印刷
                if (isFormat)
                {
                    // High quality accepts only "0" or "1".
                    switch (data[(int)ZlstListColName.HighQuality])
                    {
                        case "0":
                            ps.pds.HighQuality = false;
                            break;
                        case "1":
                            ps.pds.HighQuality = true;
                            break;
                        default:
                            isFormat = false;
                            break;
                    }
                }

                // 図面色
                if (isFormat)
                {
                    // The three colour flags are cleared first so that exactly one is set: "0"
                    // Auto, "1" Grey, "2" Monochrome.
                    ps.pds.ColorAuto = false;
                    ps.pds.ColorGrey = false;
                    ps.pds.ColorMonochrome = false;
                    switch (data[(int)ZlstListColName.ColorSelect])
                    {
                        case "0":
                            ps.pds.ColorAuto = true;
                            break;
                        case "1":
                            ps.pds.ColorGrey = true;
                            break;
                        case "2":
                            ps.pds.ColorMonochrome = true;
                            break;
                        default:
                            isFormat = false;
                            break;
                    }
                }
            }

            // 印刷対象シート
            if (isFormat)
            {
                // The sheet choice is read whether or not the row follows the document: "0" for
                // all sheets, "1" for the active sheet only.
                ps.AllSheet = false;
                ps.OnlyActiveSheet = false;
                switch (data[(int)ZlstListColName.OutputSheet])
                {
                    case "0":
                        ps.AllSheet = true;
                        break;
                    case "1":
                        ps.OnlyActiveSheet = true;
                        break;
                    default:
                        isFormat = false;
                        break;
                }
            }

            // 部数
            if (isFormat && !int.TryParse(data[(int)ZlstListColName.Copies], out ps.Copies))
            {
                // A copies field that does not parse gives one copy and is not treated as an
                // error.
                ps.Copies = 1;
            }

            // 不正な値がある場合はプリンタの既定値
            if (!isValid || !isFormat)
            {
                // On any invalid or badly formatted field, the row falls back to default settings
                // that keep the saved printer and take that printer's default paper and source.
                // For example, a DocumentSetting of "2" gives defaults with the saved printer
                // name.
                PrintSetting.PrintSettingStruct defaultPs = InitPrintSetting();
                defaultPs.PrinterName = ps.PrinterName;
                defaultPs = GetDefaultPrintSetting(defaultPs);
                return defaultPs;
            }
            return ps;
        }

        /// <summary>
        /// プリンタの既定用紙サイズ・給紙を設定する
        /// </summary>
        /// <param name="ps">印刷設定</param>
        /// <returns>印刷設定</returns>
        private PrintSetting.PrintSettingStruct GetDefaultPrintSetting(PrintSetting.PrintSettingStruct ps)
        {
            // A PrintDocument pointed at the printer exposes its default page settings; the
            // RawKind of the default paper size and of the default source replace the values in
            // ps.
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = ps.PrinterName;
            ps.PrintSize = pd.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
            ps.PrintSource = pd.PrinterSettings.DefaultPageSettings.PaperSource.RawKind;
            return ps;
        }

        /// <summary>
        /// 印刷設定のToolTip文字列を作成する
        /// </summary>
        /// <param name="ps">印刷設定</param>
        /// <returns>ToolTip文字列</returns>
        private string MakePrintSettingToolTips(PrintSetting.PrintSettingStruct ps)
        {
            // The tooltip text is built line by line from resource strings. With no printer chosen
            // only MSG_006 is returned; when the row follows the document, the paper, scale,
            // quality and colour lines are replaced by the single MSG_007 line; the sheet and
            // copies lines are always added.
            StringBuilder sb = new StringBuilder();
            PrintDocument pd = new PrintDocument();

            // プリンタ未選択
            if (string.IsNullOrEmpty(ps.PrinterName))
            {
                return BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_006;
            }

            if (ps.AllowDocument)
            {
                sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_007 + "\n");
            }
            else
            {
                pd.PrinterSettings.PrinterName = ps.PrinterName;

                // 用紙サイズ
                foreach (PaperSize paperSize in pd.PrinterSettings.PaperSizes)
                {
                    // The paper name is looked up among the printer's sizes by RawKind; if no size
                    // matches, no paper line is written.
                    if (paperSize.RawKind == ps.PrintSize)
                    {
                        sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_008 + paperSize.PaperName + "\n");
                        break;
                    }
                }

                // 給紙
                foreach (PaperSource paperSource in pd.PrinterSettings.PaperSources)
                {
                    if (paperSource.RawKind == ps.PrintSource)
                    {
                        sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_009 + paperSource.SourceName + "\n");
                        break;
                    }
                }

                // 縮尺
                if (!ps.pds.SizeScale && ps.pds.SizeFit)
                {
                    // Exactly one of fit and scale gives MSG_010, or MSG_011 with the rate and a
                    // percent sign; any other combination gives MSG_012.
                    sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_010 + "\n");
                }
                else if (ps.pds.SizeScale && !ps.pds.SizeFit)
                {
                    sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_011 + ps.pds.SizeScaleRate.ToString() + "%\n");
                }
                else
                {
                    sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_012 + "\n");
                }

                // 高品位印刷
                sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_013);
                if (ps.pds.HighQuality)
                {
                    sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_014 + "\n");
                }
                else
                {
                    sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_015 + "\n");
                }

                // 図面色
                sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_016);
                // Only a single set colour flag maps to its own message; none or several set gives
                // MSG_020.
                if (ps.pds.ColorAuto && !ps.pds.ColorGrey && !ps.pds.ColorMonochrome)
                {
                    sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_017 + "\n");
                }
                else if (!ps.pds.ColorAuto && ps.pds.ColorGrey && !ps.pds.ColorMonochrome)
                {
                    sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_018 + "\n");
                }
                else if (!ps.pds.ColorAuto && !ps.pds.ColorGrey && ps.pds.ColorMonochrome)
                {
                    sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_019 + "\n");
                }
                else
                {
                    sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_020 + "\n");
                }
            }

            // 印刷対象シート
            sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_021);
            // The sheet line follows the same rule: exactly one flag set chooses MSG_022 or
            // MSG_023, and any other case gives MSG_024.
            if (ps.AllSheet && !ps.OnlyActiveSheet)
            {
                sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_022 + "\n");
            }
            else if (!ps.AllSheet && ps.OnlyActiveSheet)
            {
                sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_023 + "\n");
            }
            else
            {
                sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_024 + "\n");
            }

            // 部数
            sb.Append(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_025 + ps.Copies.ToString() + "\n");

            return sb.ToString();
        }

        /// <summary>
        /// プリンタ変更時に行の印刷設定を再取得する
        /// </summary>
        /// <param name="printerName">プリンタ名</param>
        /// <param name="rowIndex">行インデックス</param>
        /// <returns>印刷設定</returns>
        private PrintSetting.PrintSettingStruct GetPrinterSettingStructPrinterChanging(string printerName, int rowIndex)
        {
            // Starts from the row's current settings and replaces only the printer. A row that
            // follows the document takes the new printer's defaults for paper and source.
            // Otherwise the paper size or source is kept when the new printer lists the same
            // RawKind, and replaced by the printer default when it does not. Callers store the
            // result back into psForRows.
            bool hasSize = false;
            bool hasSource = false;
            PrintSetting.PrintSettingStruct ps = psForRows[rowIndex];
            PrintDocument pd = new PrintDocument();

            ps.PrinterName = printerName;
            pd.PrinterSettings.PrinterName = printerName;

            if (ps.AllowDocument)
            {
                ps.PrintSize = pd.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
                ps.PrintSource = pd.PrinterSettings.DefaultPageSettings.PaperSource.RawKind;
            }
            else
            {
                // 用紙サイズがプリンタにない場合は既定値
                foreach (PaperSize paperSize in pd.PrinterSettings.PaperSizes)
                {
                    if (ps.PrintSize == paperSize.RawKind)
                    {
                        hasSize = true;
                        break;
                    }
                }
                if (!hasSize)
                {
                    ps.PrintSize = pd.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
                }

                // 給紙がプリンタにない場合は既定値
                foreach (PaperSource paperSource in pd.PrinterSettings.PaperSources)
                {
                    if (ps.PrintSource == paperSource.RawKind)
                    {
                        hasSource = true;
                        break;
                    }
                }
                if (!hasSource)
                {
                    ps.PrintSource = pd.PrinterSettings.DefaultPageSettings.PaperSource.RawKind;
                }
            }
            return ps;
        }

        /// <summary>
        /// プリンタ変更時に一括設定用の印刷設定を再取得する
        /// </summary>
        private void GetPrinterSettingStructPrinterChangingBatch()
        {
            // Applies the same printer-change rules to psAll. It reads SelectedItem, so it needs
            // an item to be selected in the combo.
            bool hasSize = false;
            bool hasSource = false;
            PrintDocument pd = new PrintDocument();

            psAll.PrinterName = cmbPrinterChoice.SelectedItem.ToString();
            pd.PrinterSettings.PrinterName = psAll.PrinterName;

            // When psAll follows the document, the printer defaults are enough and the paper and
            // source checks are skipped.
            if (psAll.AllowDocument)
            {
                psAll.PrintSize = pd.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
                psAll.PrintSource = pd.PrinterSettings.DefaultPageSettings.PaperSource.RawKind;
                return;
            }

            // 用紙サイズがプリンタにない場合は既定値
            foreach (PaperSize paperSize in pd.PrinterSettings.PaperSizes)
            {
                if (psAll.PrintSize == paperSize.RawKind)
                {
                    hasSize = true;
                    break;
                }
            }
            if (!hasSize)
            {
                psAll.PrintSize = pd.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
            }

            // 給紙がプリンタにない場合は既定値
            foreach (PaperSource paperSource in pd.PrinterSettings.PaperSources)
            {
                if (psAll.PrintSource == paperSource.RawKind)
                {
                    hasSource = true;
                    break;
                }
            }
            if (!hasSource)
            {
                psAll.PrintSource = pd.PrinterSettings.DefaultPageSettings.PaperSource.RawKind;
            }
        }

        /// <summary>
        /// SolidWorksバージョンに対応するファイルバージョンを返す
        /// </summary>
        /// <param name="swVersion">SolidWorksバージョン</param>
        /// <returns>ファイルバージョン</returns>
        private int GetFileVersion(int swVersion)
        {
            // Maps the year number from VersionCheck to the newest file version that year can
            // open: 26 gives 11000, each later year adds 1000, up to 31 giving 16000. Any other
            // year gives int.MinValue, which is smaller than every parsed version, so every file
            // with a version history is then rejected.
            int fileVersion = int.MinValue;
            switch (swVersion)
            {
                case 26:
                    fileVersion = 11000;
                    break;
                case 27:
                    fileVersion = 12000;
                    break;
                case 28:
                    fileVersion = 13000;
                    break;
                case 29:
                    fileVersion = 14000;
                    break;
                case 30:
                    fileVersion = 15000;
                    break;
                case 31:
                    fileVersion = 16000;
                    break;
            }
            return fileVersion;
        }

        /// <summary>
        /// ファイルが実行中のSolidWorksで開けるバージョンかチェックする
        /// </summary>
        /// <param name="file">対象ファイル</param>
        /// <returns>開ける場合true</returns>
        private bool CheckFileVersion(FileInfo file)
        {
            // A file without a version history counts as openable. Otherwise the last history
            // entry is taken, its text before the first "[" is parsed as an integer, and the file
            // is rejected when that number is greater than what the running year maps to. For
            // example, 13000 with year 27, which maps to 12000, is rejected. An entry without "["
            // makes Substring throw.
            bool isValid = true;
            string[] versionHistory = (string[])swApp.VersionHistory(file.FullName);
            if (versionHistory != null)
            {
                string lastVersion = versionHistory[versionHistory.Length - 1];
                lastVersion = lastVersion.Substring(0, lastVersion.IndexOf("["));
                if (GetFileVersion(objVersion.Year) < int.Parse(lastVersion))
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        #endregion

        #region Convert [Parasolid]

        /// <summary>
        /// ConvertのCADファイル選択記述時の拡張子の文字列を返す
        /// </summary>
        /// <param name="filterKind">フィルター対象の種別</param>
        /// <returns>ダイアログの拡張子の文字列</returns>
        private string GetConvertFileFilter(int filterKind)
        {
            // 標準機能の参照ダイアログの拡張子の文字列作る
            StringBuilder stbFilter = new StringBuilder();
            // Builds an OpenFileDialog filter from convertListExts for the chosen FilterKind.
            // Consecutive table entries with the same kind name are merged into one
            // "Name(*.A;*.B)|*.A;*.B" pair. With OnlyInput, the two IGES entries become
            // "IGES(*.IGS;*.IGES)|*.IGS;*.IGES".
            StringBuilder stbFileExt = new StringBuilder();

            for (int i = 0; i < convertListExts.Count; i++)
            {
                ConvertListExt cle = convertListExts[i];

                switch (filterKind)
                {
                    case (int)FilterKind.All:
                        GetConvertFileFilterString(ref stbFilter, ref stbFileExt, i);
                        break;

                    case (int)FilterKind.OnlyOutput:
                        if (cle.IsOutput)
                        {
                            GetConvertFileFilterString(ref stbFilter, ref stbFileExt, i);
                        }
                        break;

                    case (int)FilterKind.OnlySolidWorks:
                        if (cle.IsSolidWorksFile)
                        {
                            GetConvertFileFilterString(ref stbFilter, ref stbFileExt, i);
                        }
                        break;

                    case (int)FilterKind.OnlyInput:
                        if (cle.IsInput)
                        {
                            GetConvertFileFilterString(ref stbFilter, ref stbFileExt, i);
                        }
                        break;

                    // A kind value outside the enum adds nothing, and the method then returns an
                    // empty filter.
                    default:
                        continue;
                }
            }

            return stbFilter.ToString();
        }

        /// <summary>
        /// フィルター対象のコンバート形式の文字列を返す
        /// </summary>
        /// <param name="filter">"フィルター"用文字列</param>
        /// <param name="fileExt">フィルター用文字列</param>
        /// <param name="index">コンバート形式テーブルインデックス</param>
        private void GetConvertFileFilterString(ref StringBuilder filter,
                                                ref StringBuilder fileExt,
                                                int index)
        {
            // fileExt collects the extensions of the current group. A group is closed when the
            // next table entry has another kind name, or when this is the last entry, so the table
            // order decides which extensions end up together.
            ConvertListExt cle = convertListExts[index];

            // ;で区切る
            if (fileExt.Length > 0)
            {
                fileExt.Append(";");
            }

            // 拡張子
            fileExt.Append(cle.FileExt);

            // 形式が最後もしくは異なる場合は"フィルター"用文字列終了
            if (index + 1 == convertListExts.Count ||
                cle.FileKindName != convertListExts[index + 1].FileKindName)
            {
                // |で区切る
                if (filter.Length > 0)
                {
                    filter.Append("|");
                }
                // ファイルの種別名 - 拡張子
                filter.Append(cle.FileKindName);
                filter.Append("(");
                filter.Append(fileExt.ToString());
                filter.Append(")");
                // 拡張子
                filter.Append("|");
                filter.Append(fileExt.ToString());

                // Clearing the collector starts the next group with no extensions.
                fileExt.Length = 0;
            }
        }

        /// <summary>
        /// コンバート-テーブル-コンバート形式テーブル設定
        /// </summary>
        private void SetConvertListExts()
        {
            // The order of this table matters: its positions are the Index values that the combos
            // store, that colConvertInputFormat holds and that .hlst files save. Reordering
            // changes the meaning of saved lists. Current positions: 0 part, 1 assembly, 2
            // drawing, 3 X_B, 4 X_T, 5 to 6 STEP input, 7 to 8 AP203, 9 to 10 AP214, 11 to 12
            // IGES, 13 STL, 14 DWG, 15 DXF, 16 PDF.
            convertListExts.Clear();

            //コンバート形式テーブルに入力できる形式を登録する
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.PARTS, PART_EXT, true, true, false, true, false));
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.ASSEMBLY, ASEM_EXT, true, true, false, true, false));
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.DRAWING, DRAW_EXT, true, true, false, true, false));
            // Both Parasolid entries can be read and written and carry a version, so selecting
            // them enables the version column.
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.PARASOLID_BINALY, X_B_EXT, false, true, true, true, false));
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.PARASOLID, X_T_EXT, false, true, true, true, false));
            // The "STEP AP203/214" kind is only read, never written; it is the first STEP match
            // for lookups by extension, so ".step" and ".stp" inputs resolve to positions 5 and 6.
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.STEP, STEP_EXT, false, false, false, true, false));
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.STEP, STP_EXT, false, false, false, true, false));
            // For AP203 and AP214 only the ".STEP" entries can be written, so a STEP output file
            // always gets that extension, and the AP number is chosen by the kind name at save
            // time.
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.STEP_AP203, STEP_EXT, false, true, false, false, false));
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.STEP_AP203, STP_EXT, false, false, false, false, false));
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.STEP_AP214, STEP_EXT, false, true, false, false, false));
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.STEP_AP214, STP_EXT, false, false, false, false, false));
            // The ".IGS" entry comes first and is the one that can be written, so IGES output
            // files get ".IGS", and GetConvertListExtByFileKindName("IGES") returns this entry.
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.IGES, IGS_EXT, false, true, false, true, false));
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.IGES, IGES_EXT, false, false, false, true, false));
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.STL, STL_EXT, false, true, false, true, false));

            // 図面のみ対象形式
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.DWG, "*.DWG",
                                                    false, true, false, false, true));
            
            // The three drawing-only entries can be written but not read, and are flagged IsDraw;
            // only drawing rows offer them, through the OnlySolidWorks data source.
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.DXF, "*.DXF",
                                                    false, true, false, false, true));
        
            convertListExts.Add(new ConvertListExt(ConvertListExt.ConvertListKind.PDF, "*.PDF",
                                                    false, true, false, false, true));

        }

        /// <summary>
        /// コンバート-テーブル-コンバート形式テーブルから
        /// 指定したコンバート-テーブル-コンバート形式テーブルを取得する
        /// </summary>
        /// <param name="convertListKind">ファイルの種類名称</param>
        /// <returns>コンバート形式テーブル</returns>
        private ConvertListExt GetConvertListExtByFileKindName(string convertListKind)
        {
            // Returns the first entry whose kind name matches exactly, so for kinds with two
            // extensions it returns the earlier one; null when no entry has that name.
            foreach (ConvertListExt cle in convertListExts)
            {
                if (convertListKind == cle.FileKindName)
                {
                    return cle;
                }
            }
            return null;
        }

        /// <summary>
        /// SelectedIndexChangeイベント-グリッド-出力形式コンボボックス
        /// </summary>
        private void grdConvertFileListCmbColOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Attached only while the output-format cell is being edited. The row comes from
            // grdConvertCurrentRowIndex, which CellEnter and CellClick set, and the selected value
            // is a convertListExts position stored as text.
            DataGridViewComboBoxEditingControl cmb = (DataGridViewComboBoxEditingControl)sender;
            DataGridViewComboBoxCell comboBoxVersion = (DataGridViewComboBoxCell)grdConvertFileList
                                                        ["colConvertOutputFormatVersion" ,grdConvertCurrentRowIndex];
            DataGridViewCheckBoxCell checkBoxPdf = (DataGridViewCheckBoxCell)grdConvertFileList
                                                    ["colConvertPDFOption", grdConvertCurrentRowIndex];

            ConvertListExt cle = convertListExts[int.Parse(cmb.SelectedValue.ToString())];

            // A Parasolid choice unlocks the version cell; the PDF-option cell is left as it is.
            if(cle.IsParasolid)
            {
                // Parasilid出力形式はバージョン情報を出力可
                comboBoxVersion.ReadOnly = false;
                comboBoxVersion.Style.BackColor = Color.White;
            }
            else if (cle.FileKindName == ConvertListExt.ConvertListKind.PDF ||
                cle.FileKindName == ConvertListExt.ConvertListKind.DXF ||
                cle.FileKindName == ConvertListExt.ConvertListKind.DWG)
            {
                // PDF、DXF、DWGはPDFのみチェックボックスを出力可
                comboBoxVersion.Value = null;
                // For PDF, DXF and DWG, the version is cleared and locked, and the per-sheet
                // option is unlocked.
                comboBoxVersion.ReadOnly = true;
                comboBoxVersion.Style.BackColor = Color.LightGray;
                checkBoxPdf.ReadOnly = false;
                checkBoxPdf.Style.BackColor = Color.White;
            }
            else
            {
                // パラソリッドバージョンは出力不可
                comboBoxVersion.Value = null;
                // Any other format clears and locks both the version cell and the per-sheet
                // option.
                comboBoxVersion.ReadOnly = true;
                comboBoxVersion.Style.BackColor = Color.LightGray;

                // PDFのみチェックボックスは出力不可
                checkBoxPdf.Value = false;
                checkBoxPdf.ReadOnly = true;
                checkBoxPdf.Style.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// 出力ファイルリストビューの追加処理(手動)
        /// </summary>
        /// <param name="file">FileInfoオブジェクト</param>
        private void AddConvertFileCad(FileInfo file)
        {
            // Existing files pass three gates before a row is added: the extension must be in the
            // table, the file version must be openable, and a duplicate must be confirmed. Each
            // rejected file is skipped alone, so a multi-file or folder add continues with the
            // rest.
            if (file.Exists)
            {
                // 拡張子のチェック
                if (!CheckExtInputConvertFile(file))
                {
                    return;
                }

                // バージョンのチェック
                if (!CheckFileVersion(file))
                {
                    Common.Message.ShowWarningMessage(PrintOut.APP_NAME,
                                                      file.FullName + 
                                                      BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_039);
                    return;
                }

                // リスト内の重複を防ぐ
                if(!CheckDuplicateConvertList(file))
                {
                    return;
                }

                // 登録
                grdConvertFileList.RowCount += 1;
                DataGridViewRow r = grdConvertFileList.Rows[grdConvertFileList.RowCount - 1];
                // New rows start unchecked, so nothing is converted until the user ticks them.
                r.Cells[GrdConvertFileListColName.COL_CONVERT_CHECK].Value = false;

                r.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FILE_NAME].Value = file.Name;
                r.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FOLDER_NAME].Value = file.DirectoryName;

                // PDF出力オプションは編集不可
                r.Cells[GrdConvertFileListColName.COL_CONVERT_PDF_OPTION].Value = false;
                // Every new row starts with the per-sheet option false and locked; it becomes
                // editable only through the format combo or the batch setting for drawing rows.
                r.Cells[GrdConvertFileListColName.COL_CONVERT_PDF_OPTION].ReadOnly = true;
                r.Cells[GrdConvertFileListColName.COL_CONVERT_PDF_OPTION].Style.BackColor = Color.LightGray;
                
                // 選択された図面ファイルはPDF、DXF、DWGの出力のみ
                if (file.Name.IndexOf(DRAW_EXT.Replace("*", ""), StringComparison.OrdinalIgnoreCase) != -1)
                {
                    // For a name containing ".SLDDRW" in any case, the cell gets its own list
                    // limited to DWG, DXF and PDF, positions 14 to 16, instead of the column's
                    // list.
                    DataGridViewComboBoxCell column =
                        (DataGridViewComboBoxCell)r.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT];
                    column.DataSource = GetOutputFormatDataSource((int)FilterKind.OnlySolidWorks);
                }

                r.Cells[GrdConvertFileListColName.COL_CONVERT_FILE_SIZE].Value = ConvertPrintSize(file.Length);
                // The default output name is the file name without its extension, for example
                // "gear.SLDPRT" becomes "gear"; the output extension is added at save time from
                // the chosen format.
                r.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FILE_NAME].Value = file.Name.Replace(file.Extension, "");
                // By default output goes next to the input file.
                r.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FOLDER_NAME].Value = file.DirectoryName;

                // The input-format position is found by extension; because
                // CheckExtInputConvertFile has passed, this finds a table entry here.
                r.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FORMAT].Value = GetConvertExtListIndexExt(file.Name);

                r.Selected = false;
            }
        }

        /// <summary>
        /// 出力ファイルリストビューの追加処理(リストから読込み)
        /// </summary>
        /// <param name="file">FileInfoオブジェクト</param>
        private void AddConvertFileHlst(FileInfo file, string[] data)
        {
            // Runs the same gates as AddConvertFileCad, then fills the row from the saved fields
            // instead of deriving names from the file.
            if (file.Exists)
            {
                // 拡張子のチェック
                if (!CheckExtInputConvertFile(file))
                {
                    return;
                }

                // バージョンのチェック
                if (!CheckFileVersion(file))
                {
                    Common.Message.ShowWarningMessage(PrintOut.APP_NAME,
                                                      file.FullName + 
                                                      BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_039);
                    return;
                }

                // 重複チェック
                if(!CheckDuplicateConvertList(file))
                {
                    return;
                }

                //ファイル名の設定（拡張子なし。最終的に指定した拡張し子で出力されるため)
                //出力ファイル名の設定については fileName + convertListExts[formatIndex].FileExt
                //を行う　

                grdConvertFileList.RowCount += 1;
                DataGridViewRow r = grdConvertFileList.Rows[grdConvertFileList.RowCount - 1];
                r.Cells[GrdConvertFileListColName.COL_CONVERT_CHECK].Value = false;
                // The input name and folder come from the list line, the same two fields
                // btnConvertListRead_Click used to build and check the FileInfo.
                r.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FILE_NAME].Value = data[(int)HlstListColName.InputFilename];
                r.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FOLDER_NAME].Value = data[(int)HlstListColName.InputFolderName];

                // The size is read from the file on disk, not from the list.
                r.Cells[GrdConvertFileListColName.COL_CONVERT_FILE_SIZE].Value = ConvertPrintSize(file.Length);

                // ファイルが図面の場合
                if (file.Name.IndexOf(DRAW_EXT.Replace("*", ""),StringComparison.OrdinalIgnoreCase) != -1)
                {
                    DataGridViewComboBoxCell column =
                        (DataGridViewComboBoxCell)r.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT];
                    // After the drawing list is attached, the saved OutputFormat field, a table
                    // position stored as text, becomes the cell value. The saved version goes
                    // through GetOutputFormatVersion, so only values found in ParasolidVersions
                    // are kept.
                    column.DataSource = GetOutputFormatDataSource((int)FilterKind.OnlySolidWorks);
                }

                // 出力形式
                r.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT].Value = data[(int)HlstListColName.OutputFormat];

                // Parasolidの場合、バージョンセット
                r.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT_VERSION].Value = GetOutputFormatVersion(data[(int)HlstListColName.OutputFormatVersion]);

                // PDF出力オプション
                if (data[(int)HlstListColName.OutputOption].Equals("true", System.StringComparison.OrdinalIgnoreCase))
                {
                    // The option is compared with "true" ignoring case, matching the "True" or
                    // "False" that bool.ToString writes on save; any other text leaves the cell
                    // without a value.
                    r.Cells[GrdConvertFileListColName.COL_CONVERT_PDF_OPTION].Value = true;
                }

                // アセンブリ及びパーツの場合は編集不可
                if (file.Extension.ToUpper() != DRAW_EXT.Replace("*", ""))
                {
                    // Rows whose extension is not exactly ".SLDDRW" in upper case get the option
                    // forced false and locked, whatever the list said.
                    r.Cells[GrdConvertFileListColName.COL_CONVERT_PDF_OPTION].Value = false;
                    r.Cells[GrdConvertFileListColName.COL_CONVERT_PDF_OPTION].ReadOnly = true;
                    r.Cells[GrdConvertFileListColName.COL_CONVERT_PDF_OPTION].Style.BackColor = Color.LightGray;
                }

                // 出力ファイル名
                r.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FILE_NAME].Value = data[(int)HlstListColName.OutputFileName];
                // 出力ファイルフォルダ
                r.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FOLDER_NAME].Value = data[(int)HlstListColName.OutputFolderName];

                // The input format is taken from the file name on disk, not from the list line.
                r.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FORMAT].Value = GetConvertExtListIndexExt(file.Name);
                
                r.Selected = false;
            }
        }

        /// <summary>
        /// 出力形式にバージョンを登録
        /// </summary>
        /// <param name="readVersion">バージョン</param>
        /// <returns>出力バージョン情報</returns>
        private string GetOutputFormatVersion(string readVersion)
        {
            // An empty field gives an empty version. Otherwise the text is kept only when it
            // equals some ParasolidOutputversion: "18" is kept, "99" becomes empty. The "28.0"
            // entry has the value 0, so "0" is kept only when the running year added that entry.
            if(string.IsNullOrEmpty(readVersion))
            {
                return "";
            }

            foreach (ParasolidVersion pv in ParasolidVersions)
            {
                if (pv.ParasolidOutputversion.ToString() == readVersion)
                {
                    return readVersion;
                }
            }
            return "";
        }

        /// <summary>
        /// 指定した形式に従って、出力形式ボックスの編集可能かを切り替え
        /// </summary>
        private void SetGrdOutputFormatControls()
        {
            // グリッド
            foreach (DataGridViewRow row in grdConvertFileList.Rows)
            {
                // Runs over every row after an add pass. The row's input format is read from its
                // stored table position.
                ConvertListExt cle =
                    convertListExts[int.Parse(row.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FORMAT].Value.ToString())];

                DataGridViewComboBoxCell comboBoxFormat =
                    (DataGridViewComboBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT];

                // Files that are not native SolidWorks have their output format cleared and
                // locked; GetcleOutPut later saves them as a part or assembly according to the
                // loaded model.
                if (!cle.IsSolidWorksFile)
                {
                    comboBoxFormat.Value = null;
                    comboBoxFormat.ReadOnly = true;
                    comboBoxFormat.Style.BackColor = Color.LightGray;
                }

                DataGridViewComboBoxCell comboBoxVersion =
                    (DataGridViewComboBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT_VERSION];

                // A row whose version is empty gets the version cell locked, on every pass,
                // including rows added earlier.
                if (comboBoxVersion.Value == null || string.IsNullOrEmpty(comboBoxVersion.Value.ToString()))
                {
                    comboBoxVersion.Value = null;
                    comboBoxVersion.ReadOnly = true;
                    comboBoxVersion.Style.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// 出力Fileの拡張子チェック
        /// </summary>
        /// <param name="file">出力File</param>
        /// <returns>拡張子チェック結果</returns>
        private bool CheckExtInputConvertFile(FileInfo file)
        {
            // Any extension in the table passes, compared in upper case with the "*" removed; the
            // input and output flags are not consulted here.
            foreach (ConvertListExt cle in convertListExts)
            {
                if (file.Extension.ToUpper().Equals(cle.FileExt.Replace("*", "")))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// コンバート-テーブル-コンバート形式テーブル内の入力対象形式参照
        /// </summary>
        /// <param name="fileName">FilePath</param>
        /// <returns>存在するならば該当するコンバート形式テーブル</returns>
        private int GetConvertExtListIndexExt(string fileName)
        {
            //拡張子 *.**
            string[] nameSplit = fileName.Split('.');
            // A name without a dot gives -1.
            if(nameSplit.Length == 1)
            {
                //呼ばれるものではない
                return -1;
            }

            // 拡張し子で要素を取得
            string ext = nameSplit[nameSplit.Length - 1].ToUpper();
            // Returns the first position whose extension, without "*.", matches the upper-cased
            // last part of the name. For example, "bolt.stp" gives "STP", which matches position
            // 6, and "bolt.step" gives position 5.
            for (int i = 0; i < convertListExts.Count; i++)
            {
                ConvertListExt cle = convertListExts[i];

                if (ext.Equals(cle.FileExt.Replace("*.", "")))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 重複確認処理
        /// </summary>
        /// <param name="file">対象ファイル</param>
        /// <returns>True False</returns>
        private bool CheckDuplicateConvertList(FileInfo file)
        {
            // Returns true to add the file. A row with the same name and folder, compared as exact
            // strings, triggers a yes/no prompt: Yes still adds it, No skips it.
            foreach (DataGridViewRow row in grdConvertFileList.Rows)
            {
                if (file.Name == (string)row.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FILE_NAME].Value &&
                    file.DirectoryName == (string)row.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FOLDER_NAME].Value)
                {
                    if (Common.Message.ShowYesNoMessage(PrintOut.APP_NAME, file.FullName + Environment.NewLine
                + BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_005) == DialogResult.Yes)
                    {
                        break;
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 対象フォルダ直下のコンバート対象ファイルを取得する
        /// </summary>
        /// <param name="dir">対象フォルダ</param>
        /// <returns>対象フォルダのファイル取得結果のFileInfoのリスト</returns>
        private List<FileInfo> GetFilesConvertList(DirectoryInfo dir)
        {
            // ファイルのリスト
            List<FileInfo> rFiles = new List<FileInfo>();
            // リストからのフィルター対象拡張子
            List<string> filterFile = new List<string>();

            // リストから拡張子を取得する
            foreach (ConvertListExt cle in convertListExts)
            {
                // The filter holds each table extension in the form ".SLDPRT"; repeated extensions
                // do no harm because only Contains is used.
                filterFile.Add(cle.FileExt.Replace("*", ""));
            }

            // ファイルを取得する
            foreach (FileInfo file in dir.GetFiles("*.*", SearchOption.TopDirectoryOnly))
            {
                // Only files directly in the folder are taken, matched by upper-cased extension;
                // subfolders are not searched.
                if (filterFile.Contains(file.Extension.ToUpper()))
                {
                    rFiles.Add(file);
                }
            }
            return rFiles;
        }

        #endregion
        #region Convert [Search Text Box]

        /// <summary>
        /// Parasolidバージョン情報テーブル設定
        /// </summary>
        private void SetParasolidVersion()
        {
            // バージョンのパース
            BRIVIMEX.ES.SWAT.Common.VersionCheck objVersion = new BRIVIMEX.ES.SWAT.Common.VersionCheck(swApp);

            //入力できるAPSバージョンを登録する
            ParasolidVersions.Clear();
            // A local VersionCheck is built because Load assigns the objVersion field only after
            // this method runs. Entries are added in display order, and the combos store each
            // one's ParasolidOutputversion.
            ParasolidVersions.Add(new ParasolidVersion("8.0", 1));
            ParasolidVersions.Add(new ParasolidVersion("9.0", 2));
            ParasolidVersions.Add(new ParasolidVersion("9.1", 3));
            ParasolidVersions.Add(new ParasolidVersion("10.0", 4));
            ParasolidVersions.Add(new ParasolidVersion("11.0", 5));
            ParasolidVersions.Add(new ParasolidVersion("11.1", 6));
            ParasolidVersions.Add(new ParasolidVersion("12.0", 7));
            ParasolidVersions.Add(new ParasolidVersion("12.1", 8));
            ParasolidVersions.Add(new ParasolidVersion("13.0", 9));
            ParasolidVersions.Add(new ParasolidVersion("14.0", 10));
            ParasolidVersions.Add(new ParasolidVersion("15.0", 11));
            ParasolidVersions.Add(new ParasolidVersion("15.1", 12));
            ParasolidVersions.Add(new ParasolidVersion("16.0", 13));
            ParasolidVersions.Add(new ParasolidVersion("16.1", 14));
            ParasolidVersions.Add(new ParasolidVersion("17.1", 15));
            ParasolidVersions.Add(new ParasolidVersion("18.1", 16));
            ParasolidVersions.Add(new ParasolidVersion("19.1", 17));
            ParasolidVersions.Add(new ParasolidVersion("20.0", 18));
            ParasolidVersions.Add(new ParasolidVersion("21.0", 19));
            ParasolidVersions.Add(new ParasolidVersion("22.0", 20));
            ParasolidVersions.Add(new ParasolidVersion("23.0", 21));
            ParasolidVersions.Add(new ParasolidVersion("24.0", 22));

            // Years 26 to 31 add four more versions; any other year keeps the list ending at 24.0.
            switch (objVersion.Year)
            {
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:

                    ParasolidVersions.Add(new ParasolidVersion("25.0", 23));
                    ParasolidVersions.Add(new ParasolidVersion("26.0", 24));
                    ParasolidVersions.Add(new ParasolidVersion("27.0", 25));
                    ParasolidVersions.Add(new ParasolidVersion("28.0", 0));

                    break;
            }
        }

        /// <summary>
        /// 出力形式ファイルコンボボックス内アイテム設定
        /// </summary>
        private void SetCmbConvertOutputFormat()
        {
            // The change handler, which the designer also attaches, is detached while the data
            // source is bound, so the selection changes caused by binding do not run it. The
            // handler is attached again afterwards, leaving one subscription.
            cmbConvertOutputFormat.Items.Clear();

            //コンバート形式テーブルにコンバート形式格納処理 出力可能コンボボックス用
            // チェンジイベント削除
            cmbConvertOutputFormat.SelectedIndexChanged -= cmbConvertOutputFormat_SelectedIndexChanged;
            // The batch list starts with a blank row and then lists every format that can be
            // written and is not native, drawing-only formats included.
            cmbConvertOutputFormat.DataSource = GetOutputFormatDataSource((int)FilterKind.OnlyInput);
            cmbConvertOutputFormat.DisplayMember = PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT;
            cmbConvertOutputFormat.ValueMember = PrintFileList.COMBO_VALUE_MEMBER;
            // 元に戻す
            cmbConvertOutputFormat.SelectedIndex = -1;

            cmbConvertOutputFormat.SelectedIndexChanged += new System.EventHandler(cmbConvertOutputFormat_SelectedIndexChanged);
        }

        /// <summary>
        /// Parasolidのバージョン-出力形式名称ファイルコンボボックス内アイテム設定
        /// </summary>
        private void SetCmbConvertOutputFormatVersion()
        {
            // The version combo gets a blank first row, and no selection, so the batch setting can
            // leave versions unchanged.
            cmbConvertOutputFormatVersion.Items.Clear();

            //コンバート形式テーブルにコンバート形式格納処理
            cmbConvertOutputFormatVersion.DataSource = GetOutputFormatVersionDataSource(true);
            cmbConvertOutputFormatVersion.DisplayMember = PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT_VERSION;
            cmbConvertOutputFormatVersion.ValueMember = PrintFileList.COMBO_VALUE_MEMBER;

            cmbConvertOutputFormatVersion.SelectedIndex = -1;
        }

        /// <summary>
        /// 出力形式ファイルコンボボックス内アイテム設定
        /// </summary>
        private void SetOutputFormatDgCombo()
        {
            //グリッドのコンボ
            DataGridViewComboBoxColumn dccCbo = (DataGridViewComboBoxColumn)grdConvertFileList.Columns["colConvertOutputFormat"];
            // The column's default list holds formats that can be written and are neither native
            // nor drawing-only: positions 3, 4, 7, 9, 11 and 13. Drawing rows replace this per
            // cell.
            dccCbo.Items.Clear();

            // ソリッドワークス形式をのぞいたコンバート形式テーブルの格納対応
            dccCbo.DataSource = GetOutputFormatDataSource((int)FilterKind.OnlyOutput);
            dccCbo.DisplayMember = PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT;
            dccCbo.ValueMember = PrintFileList.COMBO_VALUE_MEMBER;
        }

        /// <summary>
        /// Parasolidのバージョン-出力形式名称ファイルコンボボックス内アイテム設定
        /// </summary>
        private void SetOutputFormatVersionDgCombo()
        {
            //グリッドのコンボ
            DataGridViewComboBoxColumn dccCbo = (DataGridViewComboBoxColumn)grdConvertFileList.Columns["colConvertOutputFormatVersion"];
            // The grid's version list has no blank row; an empty cell value is how a row shows
            // that no version is set.
            dccCbo.Items.Clear();

            // Parasolidバージョンの格納
            dccCbo.DataSource = GetOutputFormatVersionDataSource(false);
            dccCbo.DisplayMember = PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT_VERSION;
            dccCbo.ValueMember = PrintFileList.COMBO_VALUE_MEMBER;
        }

        /// <summary>
        /// コンバート-形式名称テーブル作成
        /// </summary>
        /// <param name="outputFlg">出力フィルター</param>
        /// <returns>Datasoruceオブジェクト</returns>
        private DataTable GetOutputFormatDataSource(int outputFlg)
        {
            // DataTable作成
            DataTable dTable = new DataTable();
            // Both columns are created without a type and so hold strings: a position such as 3 is
            // stored as "3", which is why readers call int.Parse on the values.
            dTable.Columns.Add(PrintFileList.COMBO_VALUE_MEMBER);
            dTable.Columns.Add(PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT);

            DataRow dRow;

            switch (outputFlg)
            {
                //　一括コンバートのファイルリストの形式リストの場合は
                // 　ソリッドワークス形式を除いて登録する
                case (int)FilterKind.OnlyOutput:

                    for (int i = 0; i < convertListExts.Count; i++)
                    {
                        ConvertListExt cle = convertListExts[i];
                        if (cle.IsOutput && !cle.IsSolidWorksFile && !cle.IsDraw)
                        {
                            dRow = dTable.NewRow();
                            // OnlyOutput lists entries that can be written but are neither native
                            // files nor drawing-only formats.
                            dRow[PrintFileList.COMBO_VALUE_MEMBER] = i;
                            dRow[PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT] = cle.FileKindName;
                            dTable.Rows.Add(dRow);
                        }
                    }
                    break;

                // (図面ファイル選択時用)
                case (int)FilterKind.OnlySolidWorks:

                    for (int i = 0; i < convertListExts.Count; i++)
                    {
                        ConvertListExt cle = convertListExts[i];
                        // OnlySolidWorks, used for drawing rows, lists only drawing-only formats
                        // that can be written: DWG, DXF and PDF.
                        if (cle.IsOutput && cle.IsDraw)
                        {
                            dRow = dTable.NewRow();
                            dRow[PrintFileList.COMBO_VALUE_MEMBER] = i;
                            dRow[PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT] = cle.FileKindName;
                            dTable.Rows.Add(dRow);
                        }
                    }
                    break;

                // コンバート フィルター用
                case (int)FilterKind.OnlyInput:

                    // OnlyInput starts with a blank row whose Index is empty;
                    // cmbConvertOutputFormat_SelectedIndexChanged treats that value as "no
                    // choice".
                    dRow = dTable.NewRow();
                    dRow[PrintFileList.COMBO_VALUE_MEMBER] = "";
                    dRow[PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT] = "";
                    dTable.Rows.Add(dRow);

                    for (int i = 0; i < convertListExts.Count; i++)
                    {
                        ConvertListExt cle = convertListExts[i];
                        if (cle.IsOutput && !cle.IsSolidWorksFile)
                        {
                            dRow = dTable.NewRow();
                            dRow[PrintFileList.COMBO_VALUE_MEMBER] = i;
                            dRow[PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT] = cle.FileKindName;
                            dTable.Rows.Add(dRow);
                        }
                    }

                    break;
            }

            // AcceptChanges marks all rows unchanged before the table is bound.
            dTable.AcceptChanges();
            return dTable;
        }

        /// <summary>
        /// Parasolidのバージョン-出力形式名称テーブル作成
        /// </summary>
        /// <param name="isAll">"全て"のアイテムの有無</param>
        /// <returns>DataSoruceオブジェクト</returns>
        private DataTable GetOutputFormatVersionDataSource(bool isAll)
        {
            // DataTable作成
            DataTable dTable = new DataTable();
            // Index holds the value given to SolidWorks and the display column holds the version
            // text; for example the "20.0" row stores 18.
            dTable.Columns.Add(PrintFileList.COMBO_VALUE_MEMBER);
            dTable.Columns.Add(PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT_VERSION);

            // 全てアイテム追加
            if (isAll)
            {
                DataRow dRow = dTable.NewRow();
                dRow[PrintFileList.COMBO_VALUE_MEMBER] = "";
                dRow[PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT_VERSION] = "";
                dTable.Rows.Add(dRow);
            }

            for (int i = 0; i < ParasolidVersions.Count; i++)
            {
                ParasolidVersion pv = ParasolidVersions[i];
                DataRow dRow = dTable.NewRow();
                dRow[PrintFileList.COMBO_VALUE_MEMBER] = pv.ParasolidOutputversion;
                dRow[PrintFileList.COMBO_DISPLAY_MEMBER_OUTPUT_FORMAT_VERSION] = pv.Version;
                dTable.Rows.Add(dRow);
            }
        
            dTable.AcceptChanges();

            return dTable;
        }

        /// <summary>
        /// 出力モデル形式保管バージョン設定
        /// Set save parasolid version
        /// </summary>
        /// <param name="version">バージョン情報</param>
        /// <returns>boolean</returns>
        private bool SetSaveParasolidVersion(int version)
        {
            // Writes the Parasolid save version as an application preference, so the next
            // Parasolid save uses it; the return value reports whether SolidWorks accepted it.
            return swApp.SetUserPreferenceIntegerValue(PREF_INT_PARASOLID_VERSION, version);
        }

        /// <summary>
        /// 出力ファイル形式に従った、モデルのオープン処理
        /// </summary>
        /// <param name="fileName">ファイルパス</param>
        /// <param name="cleInput">コンバート形式テーブル</param>
        /// <param name="err">err</param>
        /// <param name="warn">warn</param>
        /// <returns>ドキュメントオブジェクト</returns>
        private ModelDoc2 LoadConvertFile(string fileName, ConvertListExt cleInput, ref int err, ref int warn)
        {
            // Native files are opened with OpenDoc6, using a document type chosen from the kind
            // name and held in visibility. Other formats are imported with LoadFile4, which leaves
            // err and warn as the caller set them. The method returns the document or null.
            ModelDoc2 rSwModel = null;

            // SolidWorks形式はOpenDocで読込
            if (cleInput.IsSolidWorksFile)
            {
                // ドキュメント種別設定
                int visibility = 0;

                if (cleInput.FileKindName == ConvertListExt.ConvertListKind.PARTS)
                {
                    visibility = (int)swDocumentTypes_e.swDocPART;
                }
                else if (cleInput.FileKindName == ConvertListExt.ConvertListKind.ASSEMBLY)
                {
                    visibility = (int)swDocumentTypes_e.swDocASSEMBLY;
                }
                else if (cleInput.FileKindName == ConvertListExt.ConvertListKind.DRAWING)
                {
                    visibility = (int)swDocumentTypes_e.swDocDRAWING;
                }

                // OpenDoc処理
                rSwModel = swApp.OpenDoc6(fileName, visibility,
                                                (int)swOpenDocOptions_e.swOpenDocOptions_Silent,
                                                "", ref err, ref warn);
            }
            else
            {
                // Loadファイル処理
                int loadOpt = 0;
                // The import options value starts at 0 and is passed by reference to LoadFile4.
                rSwModel = swApp.LoadFile4(fileName, "r", null, ref loadOpt);
            }

            return rSwModel != null ? rSwModel : null;
        }

        /// <summary>
        /// 一括設定コントロールの初期化
        /// </summary>
        private void InitBatchControls()
        {
            // Setting the format combo to -1 raises its change handler, which returns at once
            // because the value is null and the text is empty. The version combo is disabled until
            // a Parasolid format is chosen.
            this.cmbConvertOutputFormat.SelectedIndex = -1;
            this.cmbConvertOutputFormatVersion.SelectedIndex = -1;
            this.cmbConvertOutputFormatVersion.Enabled = false;
            this.txtConvertOutputFileName.Text = "";
            this.txtConvertOutputFolderName.Text = "";
            this.chk_Option.Checked = false;
        }

        /// <summary>
        /// モデルにソリッドボディがあるか判定する
        /// パーツは自身のボディ、アセンブリは構成部品のパーツのボディ
        /// </summary>
        /// <param name="swModel">パーツまたはアセンブリ</param>
        /// <returns>ボディがある場合true</returns>
        private bool HaveBodies(ModelDoc2 swModel)
        {
            // A part counts when it has at least one solid body.
            if (swModel.GetType() == (int)swDocumentTypes_e.swDocPART)
            {
                object[] bodies = (object[])((PartDoc)swModel).GetBodies2((int)swBodyType_e.swSolidBody, false);
                return bodies != null && bodies.Length > 0;
            }
            // An assembly counts when any component resolves to a loaded part with a solid body;
            // components without a model document, and non-part components, are skipped.
            foreach (Component2 swComp in (object[])((AssemblyDoc)swModel).GetComponents(false))
            {
                ModelDoc2 swCompModel = (ModelDoc2)swComp.GetModelDoc2();
                if (swCompModel != null && swCompModel.GetType() == (int)swDocumentTypes_e.swDocPART && HaveBodies(swCompModel))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 出力時に出力形式を判定して、該当する形式テーブルを返す
        /// SolidWorksの形式及び、アセンブリ、パーツで出力形式を判定する
        /// </summary>
        /// <param name="cleInput">コンバート形式テーブル</param>
        /// <param name="cmbOutputFormat">DataGridViewComboBoxCell</param>
        /// <param name="swModel">モデルドキュメント</param>
        /// <returns>出力の形式テーブル</returns>
        private ConvertListExt GetcleOutPut(ConvertListExt cleInput, DataGridViewComboBoxCell cmbOutputFormat, ModelDoc2 swModel)
        {
            // For native input the output is the row's chosen format, or null when none is chosen.
            // For imported input the output is the part or assembly entry matching the loaded
            // model's type; any other type gives null, and the row is marked failed.
            ConvertListExt cleOutput = null;

            if (cleInput.IsSolidWorksFile)
            {
                if (cmbOutputFormat.Value != null)
                {
                    cleOutput = convertListExts[int.Parse(cmbOutputFormat.Value.ToString())];
                }
            }
            else
            {
                int pbkType = swModel.GetType();

                if (pbkType == (int)swDocumentTypes_e.swDocPART)
                {
                    cleOutput = GetConvertListExtByFileKindName(ConvertListExt.ConvertListKind.PARTS);
                }
                else if (pbkType == (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    cleOutput = GetConvertListExtByFileKindName(ConvertListExt.ConvertListKind.ASSEMBLY);
                }
            }
            return cleOutput;
        }

        /// <summary>
        /// BOMを取得し、再起的に参照ファイルをBOM用のリストへ格納する
        /// </summary>
        /// <param name="assemblyFileName">アセンブリファイル名</param>
        /// <param name="bomFiles">BOMリスト</param>
        /// <param name="assembleFileExt">アセンブリ拡張子</param>
        private void CollectreadAsemFileBom(string assemblyFileName,
                                            ref List<string> bomFiles,
                                            string assembleFileExt)
        {
            // Docドキュメントマネージャを取得
            SwDMDocument dmDoc = BRIVIMEX.ES.SWAT.Common.DmUtility.GetSwDmDocument(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.APP_NAME,
                                                        swDocMgr, assemblyFileName,
                                                        SwDmDocumentType.swDmDocumentAssembly, true);

            // 参照ファイルの参照
            if (dmDoc != null)
            {
                // Every external reference reported for the assembly is added to bomFiles, and
                // references that are assemblies are searched again. A part used by several
                // subassemblies can appear more than once, and AddConvertFileCad then asks about
                // the duplicate.
                string[] bomFileNames = (string[])dmDoc.GetAllExternalReferences(swSearchOpt);

                if (bomFileNames != null)
                {
                    foreach (string bomFile in bomFileNames)
                    {
                        bomFiles.Add(bomFile);
                        FileInfo file = new FileInfo(bomFile);

                        // アセンブリの場合は再起的に参照ファイルを取得
                        if (file.Extension.ToUpper().Equals(assembleFileExt))
                        {
                            CollectreadAsemFileBom(bomFile, ref bomFiles, assembleFileExt);
                        }
                    }
                }
            }
        }
        #endregion

        #region Print [Events]

        /// <summary>
        /// クローズボタンのクリックイベント
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes this window; both tabs' Close buttons do the same.
            this.Close();
        }

        /// <summary>
        /// [ファイル追加参照]ボタンのクリックイベント
        /// </summary>
        private void btnAddFile_Click(object sender, EventArgs e)
        {
            // Several drawings can be chosen at once; the dialog opens at the last folder saved
            // under Print/File.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            ofd.Filter = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.dlg_Filter1 + " (*.SLDDRW)|*.SLDDRW";
            ofd.InitialDirectory = GetLastShowFolderPath(SECTION_PRINT, KEY_FILE);

            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Only the first chosen file's extension is checked here; AddFile checks each file
                // again.
                if(!DRAW_EXT.Replace("*", "").Equals(Path.GetExtension(ofd.FileName).ToUpper()))
                {
                    Common.Message.ShowErrorMessage(PrintOut.APP_NAME, 
                        BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_001);
                    return;
                }

                //複数ファイル追加可能
                foreach (string filename in ofd.FileNames)
                {
                    FileInfo file = new FileInfo(filename);
                    AddFile(file);
                }

                // 最後表示フォルダを設定
                string folderPath = Path.GetDirectoryName(ofd.FileName);
                // The folder of the first chosen file is remembered for the next dialog.
                Utility.SetIniFileString(SECTION_PRINT, KEY_FILE, folderPath, iniFilePath);
            }
        }

        /// <summary>
        /// [フォルダ追加参照　]ボタンのクリックイベント
        /// 選択したフォルダの直下の図面ファイルを登録する
        /// </summary>
        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            // The folder dialog starts at the last folder saved under Print/Folder and offers no
            // "new folder" button.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            fbd.SelectedPath = GetLastShowFolderPath(SECTION_PRINT, KEY_FOLDER);

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo dir = new DirectoryInfo(fbd.SelectedPath);
                if (dir != null)
                {
                    // 対象フォルダ内のファイル分ループ処理
                    foreach (FileInfo file in dir.GetFiles(DRAW_EXT, SearchOption.TopDirectoryOnly))
                    {
                        // Every .SLDDRW directly in the folder goes through AddFile, so version
                        // checks and duplicate prompts apply per file.
                        AddFile(file);
                    }
                    // 最後表示フォルダを設定
                    string folderPath = fbd.SelectedPath;
                    // The chosen folder is remembered even when it held no drawings.
                    Utility.SetIniFileString(SECTION_PRINT, KEY_FOLDER, folderPath, iniFilePath);
                }
            }
        }

        /// <summary>
        /// [リスト読み込み]ボタンのクリックイベント
        /// zlstは、１行　1ファイルの形式で書かれている
        /// ファイルに記載された図面ファイルを存在チェックしリストへ登録する
        /// </summary>
        private void btnListRead_Click(object sender, EventArgs e)
        {
            // One list file at a time; the dialog starts at the last folder saved under
            // Print/List.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.dlg_Filter2 + " (*.zlst)|*.zlst";
            ofd.InitialDirectory = GetLastShowFolderPath(SECTION_PRINT, KEY_LIST);

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // ファイルを読み込む
                if(!LIST_EXT.Replace("*", "").Equals(Path.GetExtension(ofd.FileName).ToLower()))
                {
                    // The extension is compared in lower case with ".zlst".
                    Common.Message.ShowErrorMessage(PrintOut.APP_NAME,
                                                    BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_002);
                }
                else
                {
                    string notFileMessage = "";
                    using (StreamReader sr = new StreamReader(ofd.FileName))
                    {
                        while (!sr.EndOfStream)
                        {
                            // Each line is split on commas. Two fields mean name and folder only;
                            // 13 fields mean name, folder and the 11 settings written by
                            // MakePrintSettingInfo. Lines with any other count are skipped without
                            // a message.
                            string[] data = sr.ReadLine().Split(',');
                            if(data.Length == 2 || data.Length == 13)  
                            {
                                // The path is the folder field, a directory separator, then the
                                // file name field.
                                FileInfo file = new FileInfo(data[(int)ZlstListColName.FolderName] + Path.DirectorySeparatorChar.ToString() + data[(int)ZlstListColName.Filename]);

                                if (!file.Exists)
                                {
                                    // Missing files are gathered into one list and reported
                                    // together after reading, instead of one message each.
                                    notFileMessage +=
                                        data[(int)ZlstListColName.FolderName] + "\\" + data[(int)ZlstListColName.Filename]
                                            + Environment.NewLine;
                                }
                                else
                                {
                                    // A line without settings gets default settings through
                                    // AddFile.
                                    if (data.Length == 2) // 印刷設定なし
                                    {
                                        AddFile(file);
                                    }
                                    else
                                    {
                                        //ファイルで指定するプリンタ、用紙設定を格納したのち、ファイルリストビュー追加
                                        if (cmbPrinterChoice.Items.Contains(data[(int)ZlstListColName.PrinterName]))
                                        {
                                            // Saved settings are used only when the saved printer
                                            // is in the combo list of installed printers;
                                            // otherwise the file is added with defaults.
                                            AddFileWithPrintInfo(file, data);
                                        }
                                        else
                                        {
                                            AddFile(file);
                                        }
                                    }
                                }
                            }
                        }
                        sr.Close();

                        if(!notFileMessage.Equals(""))
                        {
                            // The warning lists every missing path, one per line.
                            Common.Message.ShowWarningMessage(PrintOut.APP_NAME, 
                                BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_003 
                                + Environment.NewLine + notFileMessage);
                        }
                    }
                }
                // 最後表示フォルダを設定
                string folderPath = Path.GetDirectoryName(ofd.FileName);
                // This folder is saved even when the extension check failed, because it sits
                // outside that branch.
                Utility.SetIniFileString(SECTION_PRINT, KEY_LIST, folderPath, iniFilePath);
            }
        }

        /// <summary>
        /// [リスト保存]ボタンのクリックイベント
        /// </summary>
        private void btnListSave_Click(object sender, EventArgs e)
        {
            // 行がない場合は処理終了
            if (grdFileList.Rows.Count == 0) return;

            // Nothing is saved when the grid is empty. The dialog checks that the folder exists
            // and adds the extension when the user omits it.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.CheckPathExists = true;
            // "*.zlst" split on "." gives "zlst" as the default extension.
            sfd.DefaultExt = PrintFileList.LIST_EXT.Split('.')[1];
            sfd.Filter = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.dlg_Filter2 + " (*.zlst)|*.zlst";
            sfd.InitialDirectory = GetLastShowFolderPath(SECTION_PRINT, KEY_SAVE);

            if (sfd.ShowDialog() == DialogResult.OK)
            {

                using (StreamWriter sw = new StreamWriter(sfd.FileName, false))
                {  // ファイルを列挙する
                    foreach (DataGridViewRow rows in grdFileList.Rows)
                    {
                        // Each line is "name,folder" followed by the row's settings from psForRows
                        // at the same index, giving the 13-field form that btnListRead_Click reads
                        // back.
                        string fileSaveData = (string)rows.Cells[GrdFileListColName.COL_PRINT_FILE_NAME].Value + "," +
                                (string)rows.Cells[GrdFileListColName.COL_PRINT_FOLDER_PATH].Value;
                        fileSaveData += MakePrintSettingInfo(psForRows[rows.Index]);
                        sw.WriteLine(fileSaveData);
                    }
                    sw.Close();
                }
                // 最後表示フォルダを設定
                string folderPath = Path.GetDirectoryName(sfd.FileName);
                // The save folder is remembered separately from the read folder.
                Utility.SetIniFileString(SECTION_PRINT, KEY_SAVE, folderPath, iniFilePath);
            }
        }

        /// <summary>
        /// 印刷ボタンのクリック時の処理
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            bool isPrint = false;
            // Nothing happens when there are no rows or no settings.
            if (grdFileList.RowCount == 0 || psForRows.Count == 0)
            {
                return;
            }

            //印刷処理
            foreach (DataGridViewRow r in grdFileList.Rows)
            {
                // Unchecked rows are skipped. The cast expects a bool, which every add path sets.
                if ((bool)r.Cells[GrdFileListColName.COL_PRINT_CHECK].Value)
                {

                    // 印刷内容取得チェック
                    if (string.IsNullOrEmpty(r.Cells[GrdFileListColName.COL_PRINT_PRINTER].Value.ToString()))
                    {
                        // A checked row without a printer is marked COL_RESULT1 and ends the whole
                        // loop, so checked rows below it are not printed; the completion message
                        // still appears if an earlier row was printed.
                        r.Cells[GrdFileListColName.COL_PRINT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                        // 処理を中断して選択を解除する
                        r.Selected = false;
                        break;
                    }

                    //詳細をセット
                    PrintSetting.PrintSettingStruct ps = psForRows[r.Index];

                    //背景色設定
                    SetPrintBackground(ps.PrintBack);

                    /*印刷の内容をデフォルト保持*/
                    int bkColor    = 0, bkSize   = 0, bkSource    = 0;
                    // The bk variables receive the application's page setup before it is changed,
                    // so it can be put back after this row.
                    bool bkFit     = false;
                    double bkScale = 0.0;
                    bool bkUseResolution = false;
                    int bkResolution = 0;

                    // Only rows that do not follow the document change the application page setup;
                    // the change must happen before PrintDrawFile and the restore after it.
                    if (!ps.AllowDocument)
                    {
                        GetDefaultAndSetPrintSetting(ref bkColor, ref bkSize, ref bkSource, ref bkFit, ref bkScale, ref bkUseResolution, ref bkResolution, ps);
                    }

                    // The path is the folder cell, a separator, then the file name cell.
                    bool printed = PrintDrawFile(r.Cells[GrdFileListColName.COL_PRINT_FOLDER_PATH].Value + Path.DirectorySeparatorChar.ToString() +
                        r.Cells[GrdFileListColName.COL_PRINT_FILE_NAME].Value, ps);

                    /*デフォルトの図面印刷設定に戻す処理*/
                    if (!ps.AllowDocument)
                    {
                        // Restoring after each row keeps one row's paper, scale and colour from
                        // carrying over to the next row.
                        SetDefaultPrintSetting(bkColor, bkSize, bkSource, bkFit, bkScale, bkUseResolution, bkResolution);
                    }
                    // A printed row ends "Done", one that was not printed "Failed".
                    r.Cells[GrdFileListColName.COL_PRINT_RESULT].Value = printed ? BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT2 : BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                    r.Selected = false;
                    // Set for every checked row that reached printing, printed or not, so the
                    // completion message appears whenever at least one print was attempted.
                    isPrint = true;
                }
            }

            //終了メッセージ
            if (isPrint)
            {
                Common.Message.ShowOKMessage(PrintOut.APP_NAME, BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_004
                        + Common.Message.END_PROCESS);
            }
        }

        /// <summary>
        /// ＤｅｌｅｔｅキーDwon処理
        /// </summary>
        private void grdFileList_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the row of every selected cell, together with the psForRows entry at
            // the same index, so rows and settings stay aligned.
            if (e.KeyCode == Keys.Delete)
            {
                foreach (DataGridViewCell cell in grdFileList.SelectedCells)
                {
                    int idx = cell.RowIndex;

                    if (idx != -1)
                    {
                        grdFileList.Rows.Remove(cell.OwningRow);
                        psForRows.RemoveAt(idx);
                    }
                }
            }
        }

        /// <summary>
        /// [全選択]ボタンのクリックイベント
        /// </summary>
        private void btnAllChoice_Click(object sender, EventArgs e)
        {
            // Ticks every print row; the batch printer buttons and printing act only on ticked
            // rows.
            checkAllChange(grdFileList, "colPrintCheck", true);
        }

        /// <summary>
        /// [全解除]ボタンのクリックイベント
        /// </summary>
        private void btnAllCancel_Click(object sender, EventArgs e)
        {
            // Clears every print row's tick.
            checkAllChange(grdFileList, "colPrintCheck", false);
        }

        /// <summary>
        /// プリンタ印刷詳細設定ボタンのクリックイベント
        /// </summary>
        private void btnPrinterSetting_Click(object sender, EventArgs e)
        {
            // Needs a printer chosen in the combo and at least one ticked row; each missing
            // condition gives its own warning.
            bool hasCheck = false;

            /*プリンター名選択チェック処理*/
            if (string.IsNullOrEmpty(cmbPrinterChoice.Text) || cmbPrinterChoice.SelectedIndex == -1)
            {
                Common.Message.ShowWarningMessage(PrintOut.APP_NAME, BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_026);
                return;
            }

            // チェック確認
            foreach (DataGridViewRow r in grdFileList.Rows)
            {
                if ((Boolean)r.Cells[GrdFileListColName.COL_PRINT_CHECK].Value)
                {
                    hasCheck = true;
                }
            }

            if (!hasCheck)
            {
                Common.Message.ShowWarningMessage(PrintOut.APP_NAME,
                    BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_027);
                return;
            }

            // 印刷設定に構造体を渡して、画面表示する
            PrintSetting pds = new PrintSetting(psAll);
            // The dialog starts from psAll; on cancel nothing changes.
            if (pds.ShowDialog() != DialogResult.OK)
                return;

            // 印刷設定構造体を保管する
            psAll = pds.PrintSettings;
            // 印刷設定構造体を選択された行に反映させる
            foreach (DataGridViewRow r in grdFileList.Rows)
            {
                if ((Boolean)r.Cells[GrdFileListColName.COL_PRINT_CHECK].Value)
                {
                    r.Cells[GrdFileListColName.COL_PRINT_PRINTER].Value = pds.PrintSettings.PrinterName;
                    // On OK the returned settings become psAll, and every ticked row gets them
                    // along with the printer name they contain and a new tooltip.
                    psForRows[r.Index] = pds.PrintSettings;
                    r.Cells[GrdFileListColName.COL_PRINT_PRINTER_SETTING].ToolTipText = MakePrintSettingToolTips(psForRows[r.Index]);
                }
            }
        }

        /// <summary>
        /// プリンターの印刷設定を取得し、選択した行の印刷設定に設定する処理
        /// </summary>
        private void btnPrinterChoiceCommit_Click(object sender, EventArgs e)
        {
            /*プリンター名選択チェック処理*/
            if (string.IsNullOrEmpty(cmbPrinterChoice.Text) || cmbPrinterChoice.SelectedIndex == -1)
            {
                Common.Message.ShowWarningMessage(PrintOut.APP_NAME,
                                                BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_026);
                return;
            }

            //各種行がチェックされているかどうか
            try
            {
                // Applies the combo's printer to every ticked row. Each row keeps its paper and
                // source when the new printer offers them, and gets that printer's defaults when
                // it does not.
                string printerName = cmbPrinterChoice.Text;
                bool hasCheck = false;
                PrintSetting.PrintSettingStruct ps = new PrintSetting.PrintSettingStruct();
                foreach (DataGridViewRow r in grdFileList.Rows)
                {
                    if ((Boolean)r.Cells[GrdFileListColName.COL_PRINT_CHECK].Value)
                    {

                        r.Cells[GrdFileListColName.COL_PRINT_PRINTER].Value = printerName;
                        ps = GetPrinterSettingStructPrinterChanging(printerName, r.Index);
                        r.Cells[GrdFileListColName.COL_PRINT_PRINTER_SETTING].ToolTipText = MakePrintSettingToolTips(ps);
                        //psForRows割り当て変更
                        psForRows[r.Index] = ps;
                        hasCheck = true;
                    }
                }
                // No ticked row gives a warning and changes nothing.
                if (!hasCheck)
                {
                    Common.Message.ShowWarningMessage(PrintOut.APP_NAME,
                                                      BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_027);
                }
            }
            catch
            {
                //エラー処理
                Common.Message.ShowErrorMessage(PrintOut.APP_NAME,
                                                BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_028);
                // Any exception during the update gives MSG_028; rows already updated before the
                // exception keep their new printer.
                return;
            }
        }

        /// <summary>
        /// グリッドのEditingControlShowingイベント
        /// プリンタ選択時にプリント設定の詳細のToolTip表示を変更するための"SelectedIndexChange"イベントの追加
        /// プリンター限定処理
        /// </summary>
        private void grdFileList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing controls, so the printer handler is attached only when
            // the printer column is being edited, and CellEndEdit removes it again; otherwise it
            // would fire for other combos or be attached more than once.
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                if (((DataGridView)sender).CurrentCell.OwningColumn.Name == GrdFileListColName.COL_PRINT_PRINTER)
                {
                    grdFileListComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    grdFileListComboBox.SelectedIndexChanged += new EventHandler(grdFileListCmbColPrinterSetting_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// DataGridViewCellのセル編集完了時に発生するイベント
        /// </summary>
        private void grdFileList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Detaching when the edit ends keeps one handler per edit session.
            if (grdFileListComboBox != null)
            {
                grdFileListComboBox.SelectedIndexChanged -= new EventHandler(grdFileListCmbColPrinterSetting_SelectedIndexChanged);
                grdFileListComboBox = null;
            }
        }

        /// <summary>
        /// グリッドプリンタコンボボックスの選択変更時に印刷設定を再取得
        /// プリンター限定処理
        /// </summary>
        private void grdFileListCmbColPrinterSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses grdFileListCurrentRowIndex, which CellEnter or CellClick set for the row being
            // edited. The row's settings and tooltip are recomputed for the newly picked printer
            // as soon as the selection changes, before the cell value is committed.
            DataGridViewComboBoxEditingControl cmb = (DataGridViewComboBoxEditingControl)sender;
            psForRows[grdFileListCurrentRowIndex] = GetPrinterSettingStructPrinterChanging(cmb.SelectedItem.ToString(), grdFileListCurrentRowIndex);
            grdFileList["colPrintPrinterSetting", grdFileListCurrentRowIndex].ToolTipText = MakePrintSettingToolTips(psForRows[grdFileListCurrentRowIndex]);
        }

        /// <summary>
        /// Records which row was clicked, for the printer change handler; a click that leaves no
        /// current cell resets the index to -1.
        /// </summary>
        private void grdFileList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // 行があるかどうか(行を含めた領域を押下しているか)を判定
            DataGridView dgv = (DataGridView)sender;
            if (dgv.CurrentCell == null)
            {
                grdFileListCurrentRowIndex = -1;
                return;
            }

            grdFileListCurrentRowIndex = dgv.CurrentCell.RowIndex;
        }    

        /// <summary>
        /// コンボボックスのインデックス変更時にプリンタリストのプリンタ設定を再度取得する処理 (一括選択処理)
        /// </summary>
        private void cmbPrinterChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps psAll's printer and its paper and source in step with the combo, so the detail
            // dialog opens with values that fit the chosen printer.
            psAll.PrinterName = cmbPrinterChoice.Text;
            GetPrinterSettingStructPrinterChangingBatch();
        }

        /// <summary>
        /// プリンタ印刷詳細設定をグリッド上で行なう
        /// </summary>
        private void grdFileList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks are ignored; only the settings button column reacts.
            if (e.RowIndex < 0) return;
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == GrdFileListColName.COL_PRINT_PRINTER_SETTING)
            {
                // A row must have a printer before its details can be edited; the cell value is
                // expected to be non-null, as every add path sets it.
                if (string.IsNullOrEmpty(grdFileList["colPrintPrinter", e.RowIndex].Value.ToString()))
                {
                    Common.Message.ShowWarningMessage(PrintOut.APP_NAME,
                        BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_026);
                    return;
                }

                PrintSetting.PrintSettingStruct ps = psForRows[e.RowIndex];

                // The dialog starts from this row's settings; on OK they replace the row's entry
                // in psForRows, and the printer cell and tooltip follow the dialog's result.
                PrintSetting pds = new PrintSetting(ps);
                if (pds.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                psForRows[e.RowIndex] = pds.PrintSettings;
                grdFileList["colPrintPrinter", e.RowIndex].Value = pds.PrintSettings.PrinterName;
                grdFileList["colPrintPrinterSetting", e.RowIndex].ToolTipText = MakePrintSettingToolTips(psForRows[e.RowIndex]);
            }
        }     

        #endregion

        #region Convert [Events]

        /// <summary>
        /// [全選択] ボタンのクリック時イベント
        /// </summary>
        private void btnConvertAllChoice_Click(object sender, EventArgs e)
        {
            // 全てのファイルに対して、チェックボックスを有効
            checkAllChange(grdConvertFileList, "colConvertCheck", true);
        }


        /// <summary>
        /// [全解除] ボタンのクリック時イベント
        /// </summary>
        private void btnConvertAllCancel_Click(object sender, EventArgs e)
        {
            // 全てのファイルに対して、チェックボックスを無効
            checkAllChange(grdConvertFileList, "colConvertCheck", false);
        }

        /// <summary>
        /// 追加[ファイル参照]ボタン クリック時イベント
        /// </summary>
        private void btnConvertAddFile_Click(object sender, EventArgs e)
        {
            // Several files can be chosen; the filter lists every input kind from the format
            // table.
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Multiselect = true;
            ofd.Filter = GetConvertFileFilter((int)FilterKind.OnlyInput);
            ofd.InitialDirectory = GetLastShowFolderPath(SECTION_OUT, KEY_FILE);

            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //ファイル名
                string sFileExt = Path.GetExtension(ofd.FileName).ToUpper();

                // 入力対象外の拡張子の場合は処理終了
                if (!(sFileExt.Equals(PART_EXT.Replace("*", "")) ||
                              sFileExt.Equals(ASEM_EXT.Replace("*", "")) ||
                              sFileExt.Equals(DRAW_EXT.Replace("*", "")) ||

                              sFileExt.Equals(X_B_EXT.Replace("*", "")) ||
                              sFileExt.Equals(X_T_EXT.Replace("*", "")) ||
                              sFileExt.Equals(STEP_EXT.Replace("*", "")) ||
                              sFileExt.Equals(STP_EXT.Replace("*", "")) ||
                              sFileExt.Equals(IGES_EXT.Replace("*", "")) ||
                              sFileExt.Equals(IGS_EXT.Replace("*", "")) ||
                              sFileExt.Equals(STL_EXT.Replace("*", ""))))
                {
                    // Only the first chosen file's extension is checked against the ten input
                    // extensions; AddConvertFileCad checks each file again against the table.
                    Common.Message.ShowErrorMessage(PrintOut.APP_NAME, BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_029);
                    return;
                }

                //複数ファイル追加可能
                foreach (string filename in ofd.FileNames)
                {
                    FileInfo file = new FileInfo(filename);
                    // Each file is added first; an assembly is then followed by an optional pass
                    // over its references.
                    AddConvertFileCad(file);

                    // アセンブリは参照子ファイルをBOM表から取得
                    string assembleFileExt = GetConvertListExtByFileKindName(ConvertListExt.ConvertListKind.ASSEMBLY).FileExt.Replace("*", "");
                    // For each assembly the user is asked whether to add its referenced files too.
                    // The references are collected recursively, and each goes through
                    // AddConvertFileCad, so unsupported types are skipped and duplicates prompt.
                    if (file.Extension.ToUpper().Equals(assembleFileExt))
                    {
                        // 参照図面も追加
                        if (Common.Message.ShowYesNoMessage(PrintOut.APP_NAME,
                            BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_030) == DialogResult.Yes)
                        {
                            // A fresh list per assembly, so references of one assembly are not
                            // added again for the next.
                            List<string> fileBoms = new List<string>();
                            CollectreadAsemFileBom(filename, ref fileBoms, assembleFileExt);

                            // 取得した参照ファイルをグリッドの行に追加
                            foreach (string fileBom in fileBoms)
                            {
                                FileInfo bomFileInfo = new FileInfo(fileBom);
                                AddConvertFileCad(bomFileInfo);
                            }
                        }
                    }
                }

                // 取得した参照ファイルの形式を設定
                SetGrdOutputFormatControls();

                // 最後表示フォルダを設定
                string folderPath = Path.GetDirectoryName(ofd.FileName);
                // The folder of the first chosen file is remembered under Out/File.
                Utility.SetIniFileString(SECTION_OUT, KEY_FILE, folderPath, iniFilePath);
            }
        }

        /// <summary>
        /// 追加[フォルダ参照]ボタン クリック時イベント
        /// </summary>
        private void btnConvertAddFolder_Click(object sender, EventArgs e)
        {
            // Starts at the last folder saved under Out/Folder.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            
            fbd.ShowNewFolderButton = false;
            fbd.SelectedPath = GetLastShowFolderPath(SECTION_OUT, KEY_FOLDER);

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo dir = new DirectoryInfo(fbd.SelectedPath);

                if (dir != null)
                {
                    // 対象フォルダ内のファイル分ループ処理
                    foreach (FileInfo file in GetFilesConvertList(dir))
                    {
                        // Only files directly in the folder with a table extension are added, each
                        // through the same gates as a manual add.
                        AddConvertFileCad(file);
                    }

                    // 取得した参照ファイルの形式を設定
                    SetGrdOutputFormatControls();
                }

                // 最後表示フォルダを設定
                string folderPath = fbd.SelectedPath;
                // The chosen folder is remembered under Out/Folder.
                Utility.SetIniFileString(SECTION_OUT, KEY_FOLDER, folderPath, iniFilePath);
            }
        }

        /// <summary>
        /// [閉じる]ボタンのクリックイベント
        /// </summary>
        private void btnConvertClose_Click(object sender, System.EventArgs e)
        {
            // Closes the window from the convert tab.
            this.Close();
        }

        /// <summary>   
        /// 出力形式コンボボックスのアイテム変更のクリック時イベント
        /// </summary>
        private void cmbConvertOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parasolidの場合はバージョン情報を出力出来るように設定
            // ほかは削除する
            if (cmbConvertOutputFormat.SelectedValue == null ||
                    string.IsNullOrEmpty(cmbConvertOutputFormat.SelectedValue.ToString()))
            {
                // The blank first row, or no selection, gives a null or empty value; the handler
                // then returns and leaves the version combo and option checkbox as they were. The
                // text test lets only DWG, DXF or PDF past this guard.
                if (cmbConvertOutputFormat.Text != ConvertListExt.ConvertListKind.DWG &&
                    cmbConvertOutputFormat.Text != ConvertListExt.ConvertListKind.DXF &&
                    cmbConvertOutputFormat.Text != ConvertListExt.ConvertListKind.PDF)
                {
                    return;
                }
            }

            //グリッドの欄を初期化
            ConvertListExt cle = null;
            // The selected value is a table position stored as text.
            cle = convertListExts[int.Parse(cmbConvertOutputFormat.SelectedValue.ToString())];
            if (cle.IsParasolid)
            {
                // A Parasolid format enables the version combo; any other format clears and
                // disables it.
                this.cmbConvertOutputFormatVersion.Enabled = true;
            }
            else
            {
                this.cmbConvertOutputFormatVersion.SelectedIndex = -1;
                this.cmbConvertOutputFormatVersion.Enabled = false;
            }

            //PDF指定の場合はPDF表示オプションを指定可能にする
            if (cle.FileKindName.Equals(ConvertListExt.ConvertListKind.PDF, StringComparison.OrdinalIgnoreCase) ||
                cle.FileKindName.Equals(ConvertListExt.ConvertListKind.DXF, StringComparison.OrdinalIgnoreCase) ||
                cle.FileKindName.Equals(ConvertListExt.ConvertListKind.DWG, StringComparison.OrdinalIgnoreCase) )
            {
                // The per-sheet option is offered only for PDF, DXF and DWG; for other formats it
                // is unticked and disabled.
                this.chk_Option.Enabled = true;
            }
            else
            {
                // falseにチェックして編集不可
                this.chk_Option.Checked = false;
                this.chk_Option.Enabled = false;
            }
        }

        /// <summary>
        /// [クリア]ボタンのクリックイベント
        /// </summary>
        private void btnConvertOutputClear_Click(object sender, System.EventArgs e)
        {
            // Resets format, version, name, folder and option to their empty state.
            InitBatchControls();
        }

        /// <summary>
        /// リストファイルに現在のリストを出力する
        /// </summary>
        private void btnConvertListSave_Click(object sender, System.EventArgs e)
        {
            // 1つもないと失敗するので
            if (grdConvertFileList.Rows.Count == 0)
            {
                // Nothing is saved when the grid is empty.
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.CheckPathExists = true;
            // "*.hlst" split on "." gives "hlst" as the default extension.
            sfd.DefaultExt = LIST_H_EXT.Split('.')[1];
            sfd.Filter = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.dlg_Filter3 + " (*.hlst)|*.hlst";

            sfd.InitialDirectory = GetLastShowFolderPath(SECTION_OUT, KEY_SAVE);

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter sw = new StreamWriter(sfd.FileName, false))
                {
                    // ファイルを列挙する
                    foreach (DataGridViewRow rows in grdConvertFileList.Rows)
                    {
                        // Each line has seven comma-separated fields in HlstListColName order. The
                        // format field is the stored table position, the version is the
                        // ParasolidOutputversion, the option is "True" or "False", and empty cells
                        // give empty fields. The option cell must hold a value, which every add
                        // path sets.
                        StringBuilder sb = new StringBuilder();
                        sb.Append(rows.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FILE_NAME].Value);
                        sb.Append(",");
                        sb.Append(rows.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FOLDER_NAME].Value);
                        sb.Append(",");
                        sb.Append(rows.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT].Value);
                        sb.Append(",");
                        sb.Append(rows.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT_VERSION].Value);
                        sb.Append(",");
                        sb.Append(rows.Cells[GrdConvertFileListColName.COL_CONVERT_PDF_OPTION].Value.ToString());
                        sb.Append(",");
                        sb.Append(rows.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FILE_NAME].Value);
                        sb.Append(",");
                        sb.Append(rows.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FOLDER_NAME].Value);
                        // The builder's text is written as one line.
                        sw.WriteLine(sb);
                    }
                    sw.Close();
                }
                // 最後表示フォルダを設定
                string folderPath = Path.GetDirectoryName(sfd.FileName);
                // The save folder is remembered under Out/Save.
                Utility.SetIniFileString(SECTION_OUT, KEY_SAVE, folderPath, iniFilePath);
            }
        }

        /// <summary>
        /// リストファイルから出力先ファイルビューのリスト情報を読み込みファイルリストビューに追加する
        /// </summary>
        private void btnConvertListRead_Click(object sender, System.EventArgs e)
        {
            // One list file at a time, starting at the last folder saved under Out/List.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.dlg_Filter3 + " (*.hlst)|*.hlst";
            ofd.InitialDirectory = GetLastShowFolderPath(SECTION_OUT, KEY_LIST);

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //ファイル追加処理
                if(!LIST_H_EXT.Replace("*", "").Equals(Path.GetExtension(ofd.FileName).ToLower()))
                {
                    // The extension is compared in lower case with ".hlst".
                    Common.Message.ShowErrorMessage(PrintOut.APP_NAME,
                                                    BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_031);
                }
                else
                {
                    StringBuilder sb = new StringBuilder();

                    //ファイルを読込む
                    using (StreamReader sr = new StreamReader(ofd.FileName))
                    {
                        while (!sr.EndOfStream)
                        {
                            // Lines are split on commas, so a name or folder containing a comma
                            // changes the field count.
                            string[] data = sr.ReadLine().Split(',');

                            // Only lines with exactly seven fields are used; others are skipped
                            // without a message.
                            if (data.Length == 7)
                            {
                                // ファイル存在チェック
                                FileInfo file = new FileInfo(data[(int)HlstListColName.InputFolderName] + Path.DirectorySeparatorChar.ToString() + data[(int)HlstListColName.InputFilename]);

                                // A missing input file is collected for the warning below and no
                                // row is added.
                                if (!file.Exists)
                                {
                                    sb.Append(data[(int)HlstListColName.InputFolderName] + "\\" + data[(int)HlstListColName.InputFilename]
                                                + Environment.NewLine);
                                }
                                else
                                {
                                    // Existing files go through the same gates as manual adds,
                                    // then take their saved output settings.
                                    AddConvertFileHlst(file, data);
                                }
                            }
                        }
                        sr.Close();
                    }

                    // 取得した参照ファイルの形式を設定
                    SetGrdOutputFormatControls();

                    // リストに存在しないファイルが１つでもあったらメッセージ表示
                    if (sb.Length > 0)
                    {
                        // The warning lists every missing path.
                        Common.Message.ShowWarningMessage(PrintOut.APP_NAME,
                            BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_032 + Environment.NewLine + sb.ToString());
                    }
                }

                // 最後表示フォルダを設定
                string folderPath = Path.GetDirectoryName(ofd.FileName);
                // The list folder is remembered under Out/List.
                Utility.SetIniFileString(SECTION_OUT, KEY_LIST, folderPath, iniFilePath);
            }
        }

        /// <summary>
        /// コンバートファイル-プルダウン-出力形式の場合の特殊処理を実施
        /// </summary>
        private void grdConvertFileList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Like the print grid, the format handler is attached only while the output-format
            // cell is being edited, and removed again in CellEndEdit.
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                if (((DataGridView)sender).CurrentCell.OwningColumn.Name == GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT)
                {
                    grdConvertComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    grdConvertComboBox.SelectedIndexChanged += new EventHandler(grdConvertFileListCmbColOutputFormat_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// DataGridViewCellのセル編集完了時に発生するイベント
        /// </summary>
        private void grdConvertFileList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Detaching when the edit ends avoids stacked handlers on the reused editing control.
            if (grdConvertComboBox != null)
            {
                grdConvertComboBox.SelectedIndexChanged -= new EventHandler(grdConvertFileListCmbColOutputFormat_SelectedIndexChanged);
                grdConvertComboBox = null;
            }
        }

        /// <summary>
        /// Records the clicked row for the format change handler; a click that leaves no current
        /// cell resets the index to -1.
        /// </summary>
        private void grdConvertFileList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // 行があるかどうか(行を含めた領域を押下しているか)を判定
            DataGridView dgv = (DataGridView)sender;
            if (dgv.CurrentCell == null)
            {
                grdConvertCurrentRowIndex = -1;
                return;
            }

            grdConvertCurrentRowIndex = dgv.CurrentCell.RowIndex;
        }

        /// <summary>
        /// 出力フォルダ列ダルブルクリック時イベント
        /// </summary>
        private void grdConvertFileList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // ヘッダーの場合は処理終了
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                // Header cells give negative indices and are ignored.
                return;
            }

            DataGridView grid = (DataGridView)sender;
            DataGridViewCell selectCell = grid[e.ColumnIndex, e.RowIndex];
            string selectColumn = grid.Columns[e.ColumnIndex].Name;

            // Folder or not?
            if (selectColumn == GrdConvertFileListColName.COL_CONVERT_OUTPUT_FOLDER_NAME)
            {
                // Only the output folder column opens a folder dialog, starting at the cell's
                // current folder when one is set.
                FolderBrowserDialog fbd = new FolderBrowserDialog();

                fbd.ShowNewFolderButton = false;
                fbd.RootFolder = Environment.SpecialFolder.Desktop;

                if (selectCell.Value != null && !string.IsNullOrEmpty(selectCell.Value.ToString()))
                {
                    fbd.SelectedPath = selectCell.Value.ToString();
                }

                // On OK the cell receives the chosen folder's full path.
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // 選択フォルダ
                    DirectoryInfo dir = new DirectoryInfo(fbd.SelectedPath);

                    // 指定のセルにセット
                    selectCell.Value = dir.FullName;
                }
            }
        }

        /// <summary>
        /// セル検証後イベント
        /// 出力フォルダが存在しない場合はクリアする
        /// </summary>
        private void grdConvertFileList_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Checks cells when they are left after editing.
            DataGridView grid = (DataGridView)sender;
            string columnName = grid.Columns[e.ColumnIndex].Name;

            // Only the output folder column is checked; an empty value is allowed, and a typed
            // folder that does not exist is cleared.
            if (columnName == GrdConvertFileListColName.COL_CONVERT_OUTPUT_FOLDER_NAME)
            {
                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)grid[e.ColumnIndex, e.RowIndex];
                if (cell.Value == null || string.IsNullOrEmpty(cell.Value.ToString()))
                {
                    return;
                }

                if (!new DirectoryInfo(cell.Value.ToString()).Exists)
                {
                    cell.Value = "";
                }
            }
        }

        /// <summary>
        /// [出力]ボタンのクリックイベント
        /// チェックされた行のファイルを指定形式で出力する
        /// </summary>
        private void btnConvertOutput_Click(object sender, EventArgs e)
        {
            // The button is disabled for the whole run and enabled again at the end.
            bool isConvert = false;
            btnConvertOutput.Enabled = false;

            foreach (DataGridViewRow row in grdConvertFileList.Rows)
            {
                // Every row's result is cleared first, so results from an earlier run do not
                // remain on unchecked rows.
                row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = "";

                // Unchecked rows are skipped; the cast expects the bool that every add path sets.
                if (!(bool)row.Cells[GrdConvertFileListColName.COL_CONVERT_CHECK].Value)
                {
                    continue;
                }

                // 出力後に削除するファイル
                List<string> deleteFiles = new List<string>();

                // 入力ファイル
                string inputFolder = row.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FOLDER_NAME].Value.ToString().Trim();
                // A trailing separator is added when missing, for example "work" becomes "work\".
                if (inputFolder.Substring(inputFolder.Length - 1) != Path.DirectorySeparatorChar.ToString())
                {
                    inputFolder += Path.DirectorySeparatorChar.ToString();
                }
                string inputFilePath = inputFolder + row.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FILE_NAME].Value.ToString().Trim();
                // The input format position decides how the file is opened and whether an output
                // format is required.
                ConvertListExt cleInput = convertListExts[int.Parse(row.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FORMAT].Value.ToString())];

                // 出力ファイル名(使用できない文字は削除)
                string outputFileName = row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FILE_NAME].Value.ToString();
                // Characters that are not valid in file names are removed, for example "a:b"
                // becomes "ab".
                char[] invalidChars = Path.GetInvalidFileNameChars();
                if (outputFileName.IndexOfAny(invalidChars) >= 0)
                {
                    foreach (char invalidChar in invalidChars)
                    {
                        outputFileName = outputFileName.Replace(invalidChar.ToString(), "");
                    }
                }

                // 出力名チェック
                if (row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FILE_NAME].Value == null ||
                    string.IsNullOrEmpty(row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FILE_NAME].Value.ToString().Trim()))
                {
                    // This test reads the cell, not the cleaned outputFileName, and an empty name
                    // marks the row failed.
                    row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                    continue;
                }

                // 出力フォルダチェック
                if (row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FOLDER_NAME].Value == null ||
                    string.IsNullOrEmpty(row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FOLDER_NAME].Value.ToString().Trim()))
                {
                    // An empty output folder marks the row failed.
                    row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                    continue;
                }

                string outputFolder = row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FOLDER_NAME].Value.ToString();

                // 出力パスの妥当性チェック
                try
                {
                    // GetFullPath throws for malformed paths; such a row is marked failed before
                    // any file is opened.
                    Path.GetFullPath(outputFolder + "\\" + outputFileName);
                }
                catch (Exception)
                {
                    row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                    continue;
                }

                // SolidWorks形式は出力形式の指定が必要
                if (cleInput.IsSolidWorksFile)
                {
                    // Native files need a chosen output format, and a Parasolid choice also needs
                    // a version, before the file is opened.
                    if (row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT].Value == null)
                    {
                        row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                        continue;
                    }

                    DataGridViewComboBoxCell cmbFormat =
                        (DataGridViewComboBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT];
                    if (convertListExts[int.Parse(cmbFormat.Value.ToString())].IsParasolid &&
                        row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT_VERSION].Value == null)
                    {
                        row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                        continue;
                    }
                }

                // ファイルを開く
                int err = 0;
                int warn = 0;
                // A null model or a positive err marks the row failed; a model that did open is
                // closed again.
                ModelDoc2 swModel = LoadConvertFile(inputFilePath, cleInput, ref err, ref warn);
                if (swModel == null || err > 0)
                {
                    row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                    if (swModel != null)
                    {
                        swApp.CloseDoc(swModel.GetPathName());
                    }
                    continue;
                }

                // ボディの有無
                bool isDrawing = false;
                bool hasBody = false;
                // Drawings are recognised by the ".slddrw" extension of the opened document; for
                // other models HaveBodies looks for solid bodies.
                if (Path.GetExtension(swModel.GetPathName()).ToLower() == ".slddrw")
                {
                    isDrawing = true;
                }
                else
                {
                    hasBody = HaveBodies(swModel);
                }

                // With chkNoBody ticked, a part or assembly without solid bodies is not saved: its
                // result stays empty, but its documents are still closed and the run still counts
                // as having converted something.
                if (!chkNoBody.Checked || isDrawing || hasBody)
                {
                    // 出力形式
                    ConvertListExt cleOutput = GetcleOutPut(cleInput,
                        (DataGridViewComboBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT], swModel);
                    // A row with no output format is marked failed and its model closed.
                    if (cleOutput == null)
                    {
                        row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                        swApp.CloseDoc(swModel.GetPathName());
                        continue;
                    }

                    // 出力ファイルパス
                    outputFileName += cleOutput.FileExt.Replace("*", "");
                    // The full output path is folder, separator, cleaned name and the output
                    // format's extension; for example "gear" with position 11 gives "gear.IGS" in
                    // the output folder.
                    if (outputFolder.Substring(outputFolder.Length - 1) != Path.DirectorySeparatorChar.ToString())
                    {
                        outputFolder += Path.DirectorySeparatorChar.ToString();
                    }
                    outputFileName = outputFolder + outputFileName;

                    // 上書き確認
                    DataGridViewCheckBoxCell chkPdfOption =
                        (DataGridViewCheckBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_PDF_OPTION];
                    // Without the per-sheet option, an existing output file needs a Yes to be
                    // overwritten; No marks the row failed. Per-sheet output asks for each sheet
                    // file instead.
                    if (chkPdfOption.Value.ToString().Equals("false", StringComparison.OrdinalIgnoreCase) &&
                        new FileInfo(outputFileName).Exists &&
                        Common.Message.ShowYesNoMessage(PrintOut.APP_NAME,
                            string.Format(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_033, outputFileName)) != DialogResult.Yes)
                    {
                        row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                        swApp.CloseDoc(swModel.GetPathName());
                        continue;
                    }

                    // Parasolidバージョン設定
                    if (cleOutput.IsParasolid)
                    {
                        // The row's version is written to the application preference before
                        // saving; an empty, non-numeric or rejected version marks the row failed.
                        int parasolidVersion = 0;
                        DataGridViewComboBoxCell cmbVersion =
                            (DataGridViewComboBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT_VERSION];
                        if (cmbVersion.Value == null)
                        {
                            row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                            swApp.CloseDoc(swModel.GetPathName());
                            continue;
                        }
                        if (!int.TryParse(cmbVersion.Value.ToString(), out parasolidVersion))
                        {
                            row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                            swApp.CloseDoc(swModel.GetPathName());
                            continue;
                        }
                        if (!SetSaveParasolidVersion(parasolidVersion))
                        {
                            row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                            swApp.CloseDoc(swModel.GetPathName());
                            continue;
                        }
                    }

                    // STEP AP設定
                    int stepAp = 0;
                    // AP203 and AP214 outputs set the STEP AP preference to 203 or 214 before
                    // saving; other formats leave it as it is.
                    if (cleOutput.FileKindName == ConvertListExt.ConvertListKind.STEP_AP203)
                    {
                        stepAp = 203;
                    }
                    else if (cleOutput.FileKindName == ConvertListExt.ConvertListKind.STEP_AP214)
                    {
                        stepAp = 214;
                    }
                    if (stepAp != 0 && !swApp.SetUserPreferenceIntegerValue(PREF_INT_STEP_AP, stepAp))
                    {
                        row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                        swApp.CloseDoc(swModel.GetPathName());
                        continue;
                    }

                    // DXF/DWGシート出力設定
                    int dxfSheetSetting = 0;
                    // For DXF and DWG the current sheet-output preference is saved and set to 0
                    // before saving.
                    if (cleOutput.FileKindName == ConvertListExt.ConvertListKind.DXF ||
                        cleOutput.FileKindName == ConvertListExt.ConvertListKind.DWG)
                    {
                        dxfSheetSetting = swApp.GetUserPreferenceIntegerValue(PREF_INT_DXF_SHEET);
                        swApp.SetUserPreferenceIntegerValue(PREF_INT_DXF_SHEET, 0);
                    }

                    // saveResult 0 means success; it stays 0 on the per-sheet path, where failure
                    // is tracked by isError instead.
                    int saveResult = 0;
                    // Native inputs, and imports that opened exactly one document, are saved in
                    // one step. Imports that opened several documents take the assembly path
                    // below.
                    if (cleInput.IsSolidWorksFile || (swApp.GetDocumentCount() == 1 && !cleInput.IsSolidWorksFile))
                    {
                        // Per-sheet output runs when the row's option is ticked.
                        bool isSheetOutput = chkPdfOption.Value.ToString().Equals("true", StringComparison.OrdinalIgnoreCase) &&
                                             (cleOutput.FileExt.IndexOf("PDF", StringComparison.OrdinalIgnoreCase) != 0 ||
                                              cleOutput.FileExt.IndexOf("DXF", StringComparison.OrdinalIgnoreCase) != 0 ||
                                              cleOutput.FileExt.IndexOf("DWG", StringComparison.OrdinalIgnoreCase) != 0);

                        if (isSheetOutput)
                        {
                            // シート毎に出力
                            DrawingDoc swDraw = (DrawingDoc)swModel;
                            // Each sheet in turn is activated and passed alone to SetSheets
                            // through a DispatchWrapper, then saved to its own file. The cast to
                            // DrawingDoc needs a drawing, and the option is unlocked only on
                            // drawing rows.
                            string[] sheetNames = (string[])swDraw.GetSheetNames();
                            bool isError = false;

                            for (int i = 0; i < sheetNames.Length; i++)
                            {
                                DispatchWrapper[] sheets = new DispatchWrapper[1];
                                swDraw.ActivateSheet(sheetNames[i]);
                                sheets[0] = new DispatchWrapper((Sheet)swDraw.GetCurrentSheet());

                                int saveErr = 0;
                                int saveWarn = 0;
                                // A fresh export data object limited to the current sheet is
                                // passed to SaveAs for every format, and viewing after saving is
                                // turned off.
                                ExportPdfData pdfData = (ExportPdfData)swApp.GetExportFileData((int)swExportDataFileType_e.swExportPdfData);
                                pdfData.SetSheets((int)swExportDataSheetsToExport_e.swExportData_ExportSpecifiedSheets, sheets);
                                pdfData.ViewPdfAfterSaving = false;

                                // シート名付きの出力ファイル名
                                string outputDir = Path.GetDirectoryName(outputFileName);
                                // The sheet name, cleaned of invalid characters, is added to the
                                // output name: "plan.PDF" with sheet "Sheet1" becomes
                                // "plan_Sheet1.PDF" in the same folder.
                                string sheetFileName = Path.GetFileNameWithoutExtension(outputFileName);
                                string sheetName = sheetNames[i];
                                if (sheetName.IndexOfAny(invalidChars) >= 0)
                                {
                                    foreach (char invalidChar in invalidChars)
                                    {
                                        sheetName = sheetName.Replace(invalidChar.ToString(), "");
                                    }
                                }
                                sheetFileName = outputDir + Path.DirectorySeparatorChar.ToString() + sheetFileName + "_" + sheetName + cleOutput.FileExt.Replace("*", "");

                                // Declining to overwrite, or a failed save, marks an error, but
                                // the remaining sheets are still processed.
                                if (new FileInfo(sheetFileName).Exists &&
                                    Common.Message.ShowYesNoMessage(PrintOut.APP_NAME,
                                        string.Format(BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_033, sheetFileName)) != DialogResult.Yes)
                                {
                                    isError = true;
                                }
                                else if (!swModel.Extension.SaveAs(sheetFileName,
                                                                   (int)swSaveAsVersion_e.swSaveAsCurrentVersion,
                                                                   (int)swSaveAsOptions_e.swSaveAsOptions_Silent,
                                                                   pdfData, ref saveErr, ref saveWarn))
                                {
                                    isError = true;
                                }
                            }

                            // Any sheet error marks the whole row failed.
                            if (isError)
                            {
                                row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                                swApp.CloseDoc(swModel.GetPathName());
                                continue;
                            }
                        }
                        else
                        {
                            // The whole document is saved at the output path in the current
                            // version, and the DXF sheet preference saved earlier is written back.
                            saveResult = swModel.SaveAs3(outputFileName,
                                                         (int)swSaveAsVersion_e.swSaveAsCurrentVersion,
                                                         (int)swSaveAsOptions_e.swSaveAsOptions_Silent);
                            swApp.SetUserPreferenceIntegerValue(PREF_INT_DXF_SHEET, dxfSheetSetting);
                        }
                    }
                    else
                    {
                        // 読み込みで複数ドキュメントが開かれた場合(アセンブリ)
                        ModelDoc2 swAssembly = null;
                        // Imports that opened several documents are saved as an assembly with its
                        // parts. The import report name, the input path in upper case with its
                        // extension replaced by ".RPT", is queued for deletion.
                        string assemblyExt = GetConvertListExtByFileKindName(ConvertListExt.ConvertListKind.ASSEMBLY).FileExt.Replace("*", "");
                        string partExt = GetConvertListExtByFileKindName(ConvertListExt.ConvertListKind.PARTS).FileExt.Replace("*", "");

                        deleteFiles.Add(inputFilePath.ToUpper().Replace(cleInput.FileExt.Replace("*", ""), RPORT_FILE_EXT_ONLY));

                        // Each open assembly becomes the one to save, and a part extension in the
                        // output name is changed to the assembly extension. Its path is queued for
                        // deletion.
                        foreach (ModelDoc2 swDoc in (object[])swApp.GetDocuments())
                        {
                            if (swDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                            {
                                swAssembly = swDoc;
                                if (outputFileName.Contains(partExt))
                                {
                                    outputFileName = outputFileName.Replace(partExt, assemblyExt);
                                }
                                deleteFiles.Add(swDoc.GetPathName());
                            }
                            else if (swDoc.GetType() == (int)swDocumentTypes_e.swDocPART)
                            {
                                // Each part is saved into the output folder under its own file
                                // name, and its path and its ".RPT" name are queued for deletion;
                                // the first failed save stops the loop.
                                deleteFiles.Add(swDoc.GetPathName());
                                if (swDoc.GetPathName() != "")
                                {
                                    // 構成部品を出力フォルダへ保存
                                    FileInfo partFile = new FileInfo(swDoc.GetPathName());
                                    string partFileName = outputFolder + partFile.Name;
                                    saveResult = swDoc.SaveAs3(partFileName,
                                                               (int)swSaveAsVersion_e.swSaveAsCurrentVersion,
                                                               (int)swSaveAsOptions_e.swSaveAsOptions_Silent);
                                    if (saveResult != 0)
                                    {
                                        break;
                                    }
                                    deleteFiles.Add(partFile.FullName.ToUpper().Replace(partExt, RPORT_FILE_EXT_ONLY));
                                }
                            }
                        }
                        // A failed part save keeps its error code: the assembly is then not saved.
                        if (saveResult == 0)
                        {
                            saveResult = swAssembly.SaveAs3(outputFileName,
                                                            (int)swSaveAsVersion_e.swSaveAsCurrentVersion,
                                                            (int)swSaveAsOptions_e.swSaveAsOptions_Silent);
                        }
                    }

                    // 結果
                    if (saveResult == 0)
                    {
                        // A zero result marks the row COL_RESULT2, any other result COL_RESULT1.
                        row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT2;
                    }
                    else
                    {
                        row.Cells[GrdConvertFileListColName.COL_CONVERT_RESULT].Value = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.COL_RESULT1;
                    }
                }

                // ドキュメントを閉じる
                swApp.CloseAllDocuments(true);
                // After each row all documents are closed, and any still open with a non-empty
                // title are closed one by one, so the next row starts with an empty session.
                object[] openDocs = (object[])swApp.GetDocuments();
                if (openDocs != null)
                {
                    foreach (object openDoc in openDocs)
                    {
                        string title = ((ModelDoc2)openDoc).GetTitle();
                        if (title != "")
                        {
                            swApp.CloseDoc(title);
                        }
                    }
                }

                // 不要ファイルの削除
                foreach (string deleteFile in deleteFiles)
                {
                    // Each queued path that still exists is deleted: the paths reported by the
                    // opened documents and the derived ".RPT" names.
                    if (File.Exists(deleteFile))
                    {
                        FileInfo fileInfo = new FileInfo(deleteFile);
                        if (fileInfo.Exists)
                        {
                            fileInfo.Delete();
                        }
                    }
                }
                // Set for every checked row that reaches this point, whether it was saved, failed
                // while saving, or was skipped for having no body.
                isConvert = true;
            }

            //終了メッセージ
            if (isConvert)
            {
                // The completion message appears once when at least one row got this far.
                Common.Message.ShowOKMessage(PrintOut.APP_NAME, BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.MSG_034
                        + Common.Message.END_PROCESS);
            }
            // The button is enabled again only after every row has been handled.
            btnConvertOutput.Enabled = true;
        }

        /// <summary>
        ///  グリッド キー下処理
        /// 
        /// </summary>
        private void grdConvertFileList_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the row of each selected cell; the convert grid has no side list to
            // keep aligned.
            if (e.KeyCode == Keys.Delete)
            {
                foreach (DataGridViewCell cell in grdConvertFileList.SelectedCells)
                {
                    int idx = cell.RowIndex;

                    if (idx != -1)
                    {
                        grdConvertFileList.Rows.Remove(cell.OwningRow);
                    }
                }
            }
        }

        /// <summary>
        /// 参照(参照場のコンバート元-出力名)クリック時イベント
        /// </summary>
        private void btnConvertOutputFileRefer_Click(object sender, System.EventArgs e)
        {
            // 選択したファイルの名前を、形式の拡張子を除いてテキストボックスに代入
            OpenFileDialog ofd = new OpenFileDialog();
            // Any file can be picked; its name fills the batch output name.
            ofd.Multiselect = false;
            ofd.Filter = BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources.dlg_Filter4 + "(*.*)|*.*";
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string fileName = new FileInfo(ofd.FileName).Name;
                
                // 拡張し子だけ取得する
                string[] fileNameArr = fileName.Split('.');
                // The last part after a dot is taken as the extension.
                string ext = fileNameArr[fileNameArr.Length - 1];

                // The extension is removed only when it matches a table extension exactly, in
                // upper case: "part.SLDPRT" becomes "part", while "part.sldprt" stays as it is.
                // Replace removes every occurrence of that extension in the name.
                if (fileName.Split('.').Length > 1)
                {
                    foreach (ConvertListExt cle in convertListExts)
                    {
                        if (ext == cle.FileExt.Replace("*.", ""))
                        {
                            // 拡張子を削除
                            fileName = fileName.Replace("." + ext, "");
                            break;
                        }
                    }
                }

                // The name is only stored in the text box; btnConvertOutputSetting_Click copies it
                // to rows.
                txtConvertOutputFileName.Text = fileName;
            }
        }

        /// <summary>
        /// 参照(参照場のコンバート元-出力フォルダ)クリック時イベント
        /// </summary>
        private void btnConvertOutputFolderRefer_Click(object sender, System.EventArgs e)
        {
            // Starts at the folder already in the text box, when there is one.
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            fbd.ShowNewFolderButton = false;
            fbd.RootFolder = Environment.SpecialFolder.Desktop;

            if (!string.IsNullOrEmpty(this.txtConvertOutputFolderName.Text))
            {
                fbd.SelectedPath = this.txtConvertOutputFolderName.Text;
            }

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // 選択フォルダ
                DirectoryInfo dir = new DirectoryInfo(fbd.SelectedPath);

                // The chosen folder's full path goes into the text box.
                if (dir != null)
                {
                    // 指定フォルダにセット
                    txtConvertOutputFolderName.Text = dir.FullName;
                }
            }
        }

        /// <summary>
        /// 一括設定ボタンのクリック時イベント
        /// </summary>
        private void btnConvertOutputSetting_Click(object sender, System.EventArgs e)
        {
            //一括設定
            foreach (DataGridViewRow row in this.grdConvertFileList.Rows)
            {
                // Only ticked rows get the batch values.
                if ((bool)row.Cells[GrdConvertFileListColName.COL_CONVERT_CHECK].Value)
                {
                    // 出力形式
                    // SolidWorks形式のみ形式指定が有効
                    if (cmbConvertOutputFormat.SelectedIndex > -1 &&
                        !string.IsNullOrEmpty(cmbConvertOutputFormat.Text) &&
                        convertListExts[int.Parse(row.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FORMAT].Value.ToString())].IsSolidWorksFile)
                    {
                        // The format is applied only to native input rows, and only when the combo
                        // has a non-blank selection.
                        DataGridViewComboBoxCell col =
                         (DataGridViewComboBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT];
                        DataGridViewTextBoxCell inputFileNameCell =
                         (DataGridViewTextBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_INPUT_FILE_NAME];

                        // The table entry is looked up by the combo's text, the kind name, and is
                        // used to decide between Parasolid and other formats.
                        ConvertListExt cle = GetConvertListExtByFileKindName(cmbConvertOutputFormat.Text);
                        if (cle != null)
                        {
                            // The value is set only when the cell's own list contains that
                            // position. For example, choosing PDF leaves a part row's format
                            // unchanged, because only drawing rows list positions 14 to 16.
                            if (((DataTable)col.DataSource).Select("Index = '" + cmbConvertOutputFormat.SelectedValue + "'").Length != 0)
                            {
                                col.Value = cmbConvertOutputFormat.SelectedValue;
                            }

                            // Rows whose input name has no ".SLDDRW" get the version handling
                            // below, and their per-sheet option is cleared and locked.
                            if (inputFileNameCell.Value.ToString().IndexOf(DRAW_EXT.Replace("*", ""), StringComparison.OrdinalIgnoreCase) == -1)
                            {

                                DataGridViewComboBoxCell column =
                                  (DataGridViewComboBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT_VERSION];

                                // cmbの選択状態でパラソリッド形式なら、入力可能に設定
                                if (cle.IsParasolid)
                                {
                                    // パラソリッドバージョンは指定可能
                                    column.ReadOnly = false;
                                    // A Parasolid choice unlocks the version cell; the batch
                                    // version is copied only when one is chosen, otherwise the row
                                    // keeps its own.
                                    column.Style.BackColor = Color.White;

                                    // cmbバージョンが指定されていれば反映
                                    if (cmbConvertOutputFormatVersion.SelectedIndex > -1 &&
                                       !string.IsNullOrEmpty(cmbConvertOutputFormatVersion.Text))
                                    {
                                        column.Value = cmbConvertOutputFormatVersion.SelectedValue;
                                    }
                                }
                                // それ以外は指定不可にして無効にする
                                else
                                {
                                    // パラソリッドバージョンは指定不可
                                    column.Value = null;
                                    // Other formats clear and lock the version.
                                    column.ReadOnly = true;
                                    column.Style.BackColor = Color.LightGray;
                                }

                                // PDFのみチェックボックスを初期化して指定不可
                                DataGridViewCheckBoxCell cell
                                                = (DataGridViewCheckBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_PDF_OPTION];
                                // Non-drawing rows cannot use the per-sheet option.
                                cell.Value = false;
                                cell.ReadOnly = true;
                                cell.Style.BackColor = Color.LightGray;

                            }
                            else
                            {
                                DataGridViewComboBoxCell column =
                                  (DataGridViewComboBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FORMAT_VERSION];
                                // バージョンを初期化
                                column.Value = null;
                                // Drawing rows have no version; their per-sheet option copies the
                                // batch checkbox and is unlocked.
                                column.ReadOnly = true;
                                column.Style.BackColor = Color.LightGray;

                                // 図面の場合はPDFのみチェックボックス使用可能
                                DataGridViewCheckBoxCell cell
                                                 = (DataGridViewCheckBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_PDF_OPTION];
                                cell.Value = chk_Option.Checked; ;
                                cell.ReadOnly = false;
                                cell.Style.BackColor = Color.White;

                            }
                        }
                    }

                    // 出力名称
                    if (!string.IsNullOrEmpty(this.txtConvertOutputFileName.Text))
                    {
                        DataGridViewTextBoxCell cell
                                        = (DataGridViewTextBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FILE_NAME];
                        // The same output name is written to every ticked row.
                        cell.Value = this.txtConvertOutputFileName.Text;
                    }

                    // 出力フォルダ
                    if (!string.IsNullOrEmpty(this.txtConvertOutputFolderName.Text))
                    {
                        DirectoryInfo dir = new DirectoryInfo(this.txtConvertOutputFolderName.Text);

                        // The folder is copied only when it exists; a missing folder leaves the
                        // rows unchanged.
                        if (dir.Exists)
                        {
                            DataGridViewTextBoxCell cell
                                            = (DataGridViewTextBoxCell)row.Cells[GrdConvertFileListColName.COL_CONVERT_OUTPUT_FOLDER_NAME];
                            cell.Value = dir.FullName;
                        }
                    }
                }
            }
        }

        #endregion

        #region Print  
        #region Events

        /// <summary>
        /// グリッドセルのEnterイベント
        /// </summary>
        private void grdConvertFileList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //コンボボックスのみドロップダウンを展開させる
            if (grdConvertFileList[e.ColumnIndex, e.RowIndex].GetType().Equals(typeof(DataGridViewComboBoxCell)))
            {
                // Entering a combo cell records its row for the format handler and sends F4 so the
                // dropdown opens without another click.
                grdConvertCurrentRowIndex = e.RowIndex;

                // SendKeys posts F4 to the active window, which is the grid with the combo cell
                // just entered.
                SendKeys.Send("{F4}");
            }
        }

        /// <summary>
        /// 印刷ファイルグリッドセルのEnterイベント
        /// </summary>
        private void grdFileList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;

            //コンボボックスのみドロップダウンを展開させる
            if (grid[e.ColumnIndex, e.RowIndex].GetType().Equals(typeof(DataGridViewComboBoxCell)))
            {
                // The same as on the convert grid: entering a combo cell records its row for the
                // printer handler and opens the dropdown.
                grdFileListCurrentRowIndex = grid[e.ColumnIndex, e.RowIndex].RowIndex;

                SendKeys.Send("{F4}");
            }
        }

        #endregion
        #endregion

    }
}
