/*
 * Drives a dialog where the user picks a standard (JIS or ISO), a hole type, a depth type and an
 * option combination, then edits the format string stored under the matching key of the definition
 * file that Calloutformat manages. The four combos form a cascade: each SelectedIndexChanged
 * handler clears the combos below it. The option handler computes the key through the
 * Year-dispatched GetKeyName, stores it in strCurrentKeyName and loads its value into txtMain. The
 * cascade tables (dicExtrusion) and the index-to-key map (dicKeyNameData) are built in
 * FrmMain_Load, chosen by VersionCheck.Year, and every key name is handed to Calloutformat there.
 * btnUpdate_Click validates the text, writes it under strCurrentKeyName, re-parses the file and
 * reloads the shown value, and closing the form raises CommandFinished.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.EditHoleDimText.Properties;

using SolidWorks.Interop.sldworks;

using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.EditHoleDimText
{
    public partial class FrmMain : Form
    {
        #region "構造体・列挙体"

        /// <summary>
        /// 穴タイプのコンボボックスアイテムデータ
        /// </summary>
        private struct sctComboBoxItem
        {
            /// <summary>
            /// Used for items whose option list is never read: the standard combo, where Value is 1
            /// or 2, and the hole-type combo, where Value is an enmHoleType cast to Int32.
            /// OptionInfo stays null here, so such items must never reach code that reads
            /// OptionInfo; cmbExtrusion_SelectedIndexChanged, for one, calls Count on it.
            /// </summary>
            public sctComboBoxItem(Int32 value, String name)
            {
                _value = value;
                _name = name;
                OptionInfo = null;
            }

            /// <summary>
            /// Used for depth items and option items. A depth item carries the option definitions
            /// that cmbExtrusion_SelectedIndexChanged expands into option entries. An option item
            /// carries a one-element list whose first entry GetKeyName2009 and GetKeyName2011 read
            /// as the chosen flags. The struct stores only the list reference, so every copy made
            /// by boxing into ComboBox.Items or by an unboxing cast points to the same list.
            /// </summary>
            public sctComboBoxItem(Int32 value, String name, List<sctOptionInfo> lstOptInfo)
            {
                _value = value;
                _name = name;
                OptionInfo = lstOptInfo;
            }

            /// <summary>
            /// ComboBox displays an item by calling ToString, so the combos show this name and the
            /// numeric Value stays hidden; two items with equal names look identical in the list
            /// even when their values differ.
            /// </summary>
            public override String ToString()
            {
                return _name;
            }

            private Int32 _value;
            public Int32 Value
            {
                get { return _value; }
            }

            private String _name;
            public String Name
            {
                get { return _name; }
            }

            /// <summary>
            /// Public and mutable, unlike Value and Name, and null when built with the two-argument
            /// constructor. In the TAP tables several depth items are given the same list instance,
            /// so changing that list through one item changes it for all of them.
            /// </summary>
            public List<sctOptionInfo> OptionInfo;
        }

        /// <summary>
        /// オプション情報
        /// </summary>
        private struct sctOptionInfo
        {
            /// <summary>
            /// Describes one option definition: the prefix family (OptionType) and four countersink
            /// flags. In the tables from CreateComboData2009/2012 a true flag means that
            /// countersink may be offered. In the entries that cmbExtrusion_SelectedIndexChanged
            /// builds for cmbOption, a true flag means it is chosen, and the flags feed the bit
            /// value in GetKeyName.
            /// </summary>
            public sctOptionInfo(enmOptionType _optionType,
                                 Boolean _faceCsink,
                                 Boolean _neckCsink,
                                 Boolean _backCsink,
                                 Boolean _AddCsink)
            {
                OptionType = _optionType;
                FaceCsink = _faceCsink;
                NeckCsink = _neckCsink;
                BackCsink = _backCsink;
                AddCsink = _AddCsink;
            }

            /// <summary>
            /// The default of this enum field is NONE (0), which is also what a parameterless new
            /// sctOptionInfo() holds; GetKeyName relies on that when the option combo holds only a
            /// plain string.
            /// </summary>
            public enmOptionType OptionType;
            /// <summary>
            /// GetKeyName turns the flags into bits: Face 1, Neck 2, Back 4, and Add 8 (Add only in
            /// GetKeyName2011). For example, Face and Back both true gives 1 + 4 = 5.
            /// </summary>
            public Boolean FaceCsink;
            public Boolean NeckCsink;
            public Boolean BackCsink;
            /// <summary>
            /// Set true only in the COUNTERSINK definitions of CreateComboData2012; GetKeyName2009
            /// never reads it.
            /// </summary>
            public Boolean AddCsink;
        }

        /// <summary>
        /// 穴タイプ
        /// </summary>
        private enum enmHoleType : int
        {
            /// <summary>
            /// Each member's integer value (0 to 4) is what the hole-type combo stores in Value and
            /// later casts back, and dicExtrusion is keyed by these members, so reordering them
            /// changes both.
            /// </summary>
            COUNTERBORE,
            COUNTERSINK,
            HOLE,
            TAP,
            PTAP,
        }

        /// <summary>
        /// 貫通深さタイプ
        /// </summary>
        private enum enmExtrusionType : int
        {
            /// <summary>
            /// Stored as Int32 in depth items and cast back in GetKeyName. The order in which depth
            /// items appear in cmbExtrusion comes from the table builders, not from these numbers.
            /// </summary>
            THRU,
            BLIND,
            NextSURFACE,
            THRU_STOP,
            NextSURFECE_BLIND,
            THRU_NextSURFACE,
        }

        /// <summary>
        /// 穴径オプションタイプ
        /// </summary>
        private enum enmOptionType : int
        {
            /// <summary>
            /// NONE gives option names no prefix. The other three choose the STR_001, STR_002 or
            /// STR_003 prefix in cmbExtrusion_SelectedIndexChanged and split the TAP key lookups in
            /// GetKeyName.
            /// </summary>
            NONE,
            DRILL_DIAMETER,
            SCREW_THREAD,
            DELETE_THREAD,
        }

        #endregion

        #region "フィールド"

        /// <summary>
        /// Host application object passed in by the caller; handed on to VersionCheck in the
        /// constructor and to Calloutformat in FrmMain_Load.
        /// </summary>
        SldWorks swApp;
        /// <summary>
        /// Created only in FrmMain_Load after the tables are built, and null before that. Every
        /// later handler that reads or writes the definition file goes through it.
        /// </summary>
        Calloutformat objData;
        /// <summary>
        /// Created in the constructor; its Year selects the table builder, the key map and the key
        /// mapping in CreateComboData, CreateKeyDict and GetKeyName.
        /// </summary>
        VersionCheck objVersion;

        /// <summary>
        /// For each hole type, the depth items to list, each carrying its option definitions;
        /// rebuilt from scratch by CreateComboData2009 or CreateComboData2012.
        /// </summary>
        Dictionary<enmHoleType, List<sctComboBoxItem>> dicExtrusion;
        /// <summary>
        /// Maps the integer chosen in GetKeyName2009/2011 to a key name of the definition file. No
        /// key uses index 0, which is how an unmatched combination ends up as an empty key name.
        /// </summary>
        Dictionary<Int32, String> dicKeyNameData;
        /// <summary>
        /// Every key name given to Calloutformat: one fixed entry followed by all values of
        /// dicKeyNameData, built in FrmMain_Load.
        /// </summary>
        List<String> lstKeyNames;
        /// <summary>
        /// Key of the value currently shown in txtMain. Only GetKeyName writes it, called from
        /// cmbOption_SelectedIndexChanged, and btnUpdate_Click reads it. An update therefore
        /// targets the key that was last loaded, not one recomputed at click time.
        /// </summary>
        String strCurrentKeyName = String.Empty;

        #endregion

        #region "イベント"

        /// <summary>
        /// コマンド終了時のイベントです
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        #endregion

        #region "Initializeメソッド群"

        /// <summary>
        /// メインフォームのコンストラクタです
        /// </summary>
        /// <param name="_swApp">SWオブジェクト</param>
        public FrmMain(SldWorks _swApp)
        {
            //起動時引数をフィールドに格納
            swApp = _swApp;

            //コンポーネントの初期化
            InitializeComponent();

            //準規格用コンボボックスに登録
            this.cmbStandard.Items.Clear();
            // The standard items carry the plain numbers 1 and 2. btnUpdate_Click and
            // cmbOption_SelectedIndexChanged cast them to Calloutformat.enmStandard, so they must
            // match that enum's values, and cmbStandard_SelectedIndexChanged treats exactly 1 as
            // JIS.
            this.cmbStandard.Items.Add(new sctComboBoxItem(1, "JIS"));
            this.cmbStandard.Items.Add(new sctComboBoxItem(2, "ISO"));
            // InitializeComponent has already wired cmbStandard_SelectedIndexChanged, so this
            // assignment runs that handler at once. It enables txtIndicator and sets the other
            // three combos to -1 while the hole-type combo is still empty.
            this.cmbStandard.SelectedIndex = 0;

            //穴形状コンボボックスに登録
            this.cmbHoleType.Items.Clear();
            // Value holds the enmHoleType as an integer and the display text comes from resources;
            // cmbHoleType_SelectedIndexChanged casts Value back to look up dicExtrusion.
            this.cmbHoleType.Items.Add(new sctComboBoxItem((Int32)enmHoleType.COUNTERBORE, Properties.Resources.CMB_001));
            this.cmbHoleType.Items.Add(new sctComboBoxItem((Int32)enmHoleType.COUNTERSINK, Properties.Resources.CMB_002));
            this.cmbHoleType.Items.Add(new sctComboBoxItem((Int32)enmHoleType.HOLE, Properties.Resources.CMB_003));
            this.cmbHoleType.Items.Add(new sctComboBoxItem((Int32)enmHoleType.TAP, Properties.Resources.CMB_004));
            this.cmbHoleType.Items.Add(new sctComboBoxItem((Int32)enmHoleType.PTAP, Properties.Resources.CMB_005));
            // No hole type starts selected, so the depth and option combos stay empty until the
            // user picks one.
            this.cmbHoleType.SelectedIndex = -1;

            //貫通深さコンボボックスに登録
            this.cmbExtrusion.Items.Clear();

            //オプションコンボボックスに登録
            this.cmbOption.Items.Clear();

            //書式文字列の入力領域を初期化
            ClearFormatText();

            //バージョン情報を格納
            this.objVersion = new VersionCheck(this.swApp);
        }

        #endregion

        #region "フォームイベント"

        /// <summary>
        /// フォームロード時のイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            //バージョン毎の穴径情報とキー名を作成
            if (!CreateComboData() || !CreateKeyDict())
            {
                // Load order matters: both tables are built first, then the key list, then
                // objData, then the file checks. Because of short-circuit evaluation,
                // CreateKeyDict runs only if CreateComboData succeeded. Both return false only for
                // a Year outside 17 to 28.
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, 
                                         Properties.Resources.MSG_001);
                this.Close();
                // Close does not end this method, so each failure branch returns; otherwise the
                // later steps would run against tables or a file that were never set up.
                return;
            }

            //キー名のリストを作成
            this.lstKeyNames = new List<String>();
            // This first key name is not part of dicKeyNameData; it is passed to Calloutformat
            // together with the hole keys.
            this.lstKeyNames.Add("JIS-COUNT-DELIMITER");

            // Adds every value of the dictionary in its enumeration order. That includes keys no
            // GetKeyName branch produces, such as index 27 in both key maps and 50 to 53 in
            // CreateKeyDict2011.
            foreach (KeyValuePair<Int32, String> KeyVal in this.dicKeyNameData)
            {
                this.lstKeyNames.Add(KeyVal.Value);
            }

            //ドキュメントオプションファイルを編集状態にする
            this.objData = new Calloutformat(this.swApp, this.lstKeyNames);

            //ファイルコピーに失敗した場合は処理を終了
            if (!this.objData.CopyFlg)
            {
                // When the copy flag is false, this form shows no message of its own and just
                // closes.
                this.Close();
                return;
            }

            //定義ファイルの解析に失敗した場合は処理を終了
            if (!this.objData.Status || !this.objData.AnalizeFile())
            {
                // Reached when Status is false or parsing fails; AnalizeFile runs only if Status
                // is true. The message is chosen as follows: FileReadingError false → MSG_002;
                // FileReadingError true with either DoReadIsoFlg or DoReadJisFlg false → MSG_003;
                // both read flags true → MSG_004.
                if (!this.objData.FileReadingError)
                {
                    Message.ShowErrorMessage(Properties.Resources.DLL_NAME, 
                                             Properties.Resources.MSG_002);
                }
                else
                {
                    if (!this.objData.DoReadIsoFlg || !this.objData.DoReadJisFlg)
                    {
                        Message.ShowErrorMessage(Properties.Resources.DLL_NAME,
                                                 Properties.Resources.MSG_003);
                    }
                    else
                    {
                        Message.ShowErrorMessage(Properties.Resources.DLL_NAME, 
                                                 Properties.Resources.MSG_004);
                    }
                }

                // All three message branches end here, so the form never stays open on a
                // definition file that did not parse.
                this.Close();
                return;
            }

            //JIS指示文字列の取得に失敗した場合も終了
            if (!this.objData.FindIndicator)
            {
                // The file parsed, but FindIndicator reports no JIS indicator string, so there is
                // nothing to put into txtIndicator.
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, 
                                         Properties.Resources.MSG_005);
                this.Close();
                return;
            }

            //JIS指示文字列をテキストボックスに格納
            this.txtIndicator.Text = this.objData.JisIndicator;

            //フォームを最前面に固定
            this.TopMost = true;
        }

        /// <summary>
        /// フォームが閉じた時のイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Forwards each FormClosed to the CommandFinished subscribers, whether the close came
            // from OK, Cancel, the window frame or a failure path that calls Close; the
            // FormClosedEventArgs is passed on as the event data.
            OnCommandFinished(e);
        }

        /// <summary>
        /// コマンド終了時のイベントハンドラを呼び出します。
        /// </summary>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        protected void OnCommandFinished(EventArgs e)
        {
            // Checks for subscribers first, because invoking a null delegate would throw.
            if (this.CommandFinished != null)
            {
                this.CommandFinished(this, e);
            }
        }

        #endregion

        #region "ボタンイベント"

        /// <summary>
        /// <para>設定を反映ボタンをクリックした時のイベントです</para>
        /// <para>定義ファイル上のJIS指示文字列と書式文字列（キー名と値）を置換します</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // NONE is only an initial value; it is replaced from the standard combo before any
            // use.
            Calloutformat.enmStandard enmStandard = Calloutformat.enmStandard.NONE;

            // Any exception from validation, the update or the re-parse is caught and shown as
            // MSG_009 followed by the exception text, and the form stays open.
            try
            {
                //規格・穴形状・貫通深さ・オプション全てが選択されていない場合は処理を終了
                if (this.cmbStandard.SelectedIndex.Equals(-1) || 
                    this.cmbHoleType.SelectedIndex.Equals(-1) ||
                    this.cmbExtrusion.SelectedIndex.Equals(-1) || 
                    this.cmbOption.SelectedIndex.Equals(-1))
                {
                    // Without a full selection, strCurrentKeyName would not describe a loaded
                    // value, so nothing is written.
                    return;
                }

                //データバリデーションを実行
                if (!Validator())
                {
                    // Validator has already shown its warning. On success it has also trimmed
                    // txtIndicator in place.
                    return;
                }

                //コンボボックスで選択された規格の値を格納
                enmStandard = (Calloutformat.enmStandard)
                    ((sctComboBoxItem)this.cmbStandard.SelectedItem).Value;

                //JIS指示文字列が変更されている場合は更新
                if (this.txtIndicator.Text.Trim() != this.objData.JisIndicator)
                {
                    // The changed indicator is stored on objData before UpdateFile runs, so the
                    // write that follows can use it; when the text is unchanged, objData keeps the
                    // value it parsed.
                    this.objData.JisIndicator = this.txtIndicator.Text.Trim();
                }

                //ファイルの更新処理を実行
                if (this.objData.UpdateFile(enmStandard, this.strCurrentKeyName, this.txtMain.Text))
                {
                    //更新後のファイルを再度解析
                    if (!this.objData.AnalizeFile())
                    {
                        // The file was written but could not be parsed again, so the form closes
                        // rather than show values from a stale parse.
                        Message.ShowErrorMessage(Properties.Resources.DLL_NAME, 
                                                 Properties.Resources.MSG_006);
                        this.Close();
                        return;
                    }

                    //オプションのインデックスが変更されたのと同じ動作を行う
                    cmbOption_SelectedIndexChanged(null,null);

                    // Before this message, the option handler was called directly with null
                    // arguments. It reloads txtMain from the re-parsed file and recomputes
                    // strCurrentKeyName, so the box shows what was actually stored.
                    Message.ShowOKMessage(Properties.Resources.DLL_NAME, 
                                          Properties.Resources.MSG_007);
                }
                else
                {
                    // UpdateFile returned false; nothing is re-parsed and txtMain keeps the user's
                    // edited text, so the user can try again.
                    Message.ShowErrorMessage(Properties.Resources.DLL_NAME, 
                                             Properties.Resources.MSG_008);
                }
            }
            catch (Exception ex)
            {
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, 
                                         Properties.Resources.MSG_009 + ex.Message);
            }
        }

        /// <summary>
        /// OKボタンをクリックした時のイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //画面を閉じる
            Close();

            //編集後の定義ファイルを開く
            System.Diagnostics.Process.Start(this.objData.FilePath);
        }

        /// <summary>
        /// キャンセルボタンをクリックした時のイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //画面を閉じるのみ
            Close();
        }

        #endregion

        #region "コンボボックスイベント"

        /// <summary>
        /// 準規格が選択された時のイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            //選択が外された場合は処理をスキップ
            if (this.cmbStandard.SelectedIndex.Equals(-1))
            {
                // A cleared selection has no item to read, so the handler leaves the other
                // controls alone.
                return;
            }

            //選択された規格の値を取得
            sctComboBoxItem sctItem = (sctComboBoxItem)this.cmbStandard.SelectedItem;

            //値がJISなら
            if (sctItem.Value.Equals(1))
            {
                //JIS指示文字列の入力を許可
                this.txtIndicator.Enabled = true;
            }
            else //JIS以外
            {
                //JIS指示文字列の入力を抑制
                this.txtIndicator.Enabled = false;
            }
            
            //各コンボボックスの選択を初期化
            this.cmbHoleType.SelectedIndex = -1;
            // If a hole type was selected, resetting it to -1 runs
            // cmbHoleType_SelectedIndexChanged. That empties the depth and option combos and
            // clears txtMain, so after a standard change the user has to pick the whole chain
            // again.
            this.cmbExtrusion.SelectedIndex = -1;
            this.cmbOption.SelectedIndex = -1;
        }

        /// <summary>
        /// 穴形状のコンボボックスが選択された時のイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbHoleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Layout of both dependent combos is suspended while they are refilled and resumed in
            // finally, so an early return or an exception still resumes it.
            this.cmbExtrusion.SuspendLayout();
            this.cmbOption.SuspendLayout();

            try
            {
                //貫通深さコンボボックスから全アイテムを削除
                this.cmbExtrusion.Items.Clear();

                //オプションコンボボックスから全アイテムを削除
                this.cmbOption.Items.Clear();

                //書式文字列を初期化
                ClearFormatText();

                //選択が未設定の場合は処理を終了
                if (this.cmbHoleType.SelectedIndex.Equals(-1))
                {
                    // The clearing above happens before this check. Deselecting the hole type, as
                    // cmbStandard_SelectedIndexChanged does, therefore leaves the depth and option
                    // combos empty and txtMain disabled.
                    return;
                }

                //コンボボックスで選択された穴形状の値を取得
                enmHoleType enmHoleType = 
                    (enmHoleType)((sctComboBoxItem)this.cmbHoleType.SelectedItem).Value;

                //ディクショナリに予め定義した値がなければ抜ける
                if (!this.dicExtrusion.ContainsKey(enmHoleType))
                {
                    // A hole type with no table entry leaves the depth combo empty. Both table
                    // builders add all five hole types, so this return is reached only if a
                    // builder leaves one out.
                    return;
                }

                //取得した穴形状の値をキーとした配列を格納する
                foreach (sctComboBoxItem item in this.dicExtrusion[enmHoleType])
                {
                    // The table's items are added in table order, together with their shared
                    // option lists. For TAP the order is BLIND, THRU, THRU_STOP, THRU_NextSURFACE,
                    // NextSURFACE, NextSURFECE_BLIND.
                    this.cmbExtrusion.Items.Add(item);
                }

                //コンボボックスのアイテムが１件以上あれば使用可能にする
                if (!this.cmbExtrusion.Items.Count.Equals(0))
                {
                    this.cmbExtrusion.Enabled = true;
                    // No depth is preselected, so the option combo stays empty and txtMain
                    // disabled until the user chooses one.
                    this.cmbExtrusion.SelectedIndex = -1;
                }
                else
                {
                    // Only an empty table list disables the combo; the combo is re-enabled on the
                    // next hole type that has entries.
                    this.cmbExtrusion.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // The raw exception text is shown, and the finally block still resumes layout.
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, ex.Message);
            }
            finally
            {
                this.cmbExtrusion.ResumeLayout();
                this.cmbOption.ResumeLayout();
            }
        }

        /// <summary>
        /// 貫通深さのコンボボックスが選択された時のイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbExtrusion_SelectedIndexChanged(object sender, EventArgs e)
        {
            //穴径オプションの情報
            List<sctOptionInfo> lstOptionInfo;
            // optInfo and lstSctOptionInfo are created anew for every option entry, so each entry
            // owns a separate one-element list holding exactly the flags it stands for.
            sctOptionInfo optInfo;
            List<sctOptionInfo> lstSctOptionInfo;

            // Reused across entries and reset with Length = 0 before each name is built.
            StringBuilder sbName = new StringBuilder();
            // Each of these four lists holds an empty string plus, when the definition allows that
            // countersink, one label. An empty string means not chosen in the nested loops below.
            List<String> lstCsnkFaceName = new List<String>();
            List<String> lstCsnkNeckName = new List<String>();
            List<String> lstCsnkBackName = new List<String>();
            List<String> lstCsnkAddName = new List<String>();

            // Prefix taken from the option type; names start with it and strFormat joins it to the
            // rest.
            String strOptPrefix = String.Empty;

            // Each flag is recomputed in its own loop level from whether the current label is
            // non-empty.
            Boolean blnCheckCsnkFace = false;
            Boolean blnCheckCsnkNeck = false;
            Boolean blnCheckCsnkBack = false;
            Boolean blnCheckCsnkAdd = false;

            // Holds the prefix plus separator for the base entry, the one with no countersink
            // chosen.
            String strTempOptionString = String.Empty;
            // Separator between name parts. It only ever goes between parts, never at the start,
            // because each append first checks that sbName is non-empty.
            String strFormat = "＋";

            // Only the option combo is refilled here, so only its layout is suspended; finally
            // resumes it.
            this.cmbOption.SuspendLayout();

            try
            {
                //オプションコンボボックスから全アイテムを削除
                this.cmbOption.Items.Clear();

                //書式文字列を初期化
                ClearFormatText();

                //貫通タイプから対象となるオプションを取得
                lstOptionInfo = 
                    ((sctComboBoxItem)this.cmbExtrusion.SelectedItem).OptionInfo;

                // A depth item with an empty option list gets a single plain string entry,
                // preselected and disabled; COUNTERSINK BLIND in the 2009 table is such an item.
                // That entry is a String, not a sctComboBoxItem, so GetKeyName falls back to
                // all-false flags. Setting index 0 runs cmbOption_SelectedIndexChanged at once, so
                // the value loads without a user click.
                if (lstOptionInfo.Count.Equals(0))
                {
                    this.cmbOption.Items.Add(Properties.Resources.CMB_006);
                    this.cmbOption.SelectedIndex = 0;
                    this.cmbOption.Enabled = false;
                }
                else
                {
                    // For each option definition in turn, one base entry is added and then one
                    // entry for every non-empty combination of the allowed countersinks. With k
                    // allowed countersinks that makes 2^k entries per definition. TAP THRU allows
                    // Face and Back, so each of its three definitions gives 4 entries, 12 in all.
                    this.cmbOption.Enabled = true;

                    foreach (sctOptionInfo opt in lstOptionInfo)
                    {
                        //プレフィックスを設定
                        if (opt.OptionType.Equals(enmOptionType.DRILL_DIAMETER))
                        {
                            strOptPrefix = Properties.Resources.STR_001;
                        }
                        else if (opt.OptionType.Equals(enmOptionType.SCREW_THREAD))
                        {
                            strOptPrefix = Properties.Resources.STR_002;
                        }
                        else if (opt.OptionType.Equals(enmOptionType.DELETE_THREAD))
                        {
                            strOptPrefix = Properties.Resources.STR_003;
                        }
                        else
                        {
                            // NONE leaves the prefix empty, so names start directly with the first
                            // countersink label.
                            strOptPrefix = String.Empty;
                        }

                        // Reset for each definition; the inner loops reset it again before each
                        // name.
                        sbName.Length = 0;

                        // Cleared and re-seeded for every definition, so labels allowed by one
                        // definition never leak into the next.
                        lstCsnkFaceName.Clear();
                        lstCsnkNeckName.Clear();
                        lstCsnkBackName.Clear();
                        lstCsnkAddName.Clear();

                        // The leading empty string is the not-chosen case for each countersink. It
                        // lets the nested loops produce every on/off combination.
                        lstCsnkFaceName.Add(String.Empty);
                        lstCsnkNeckName.Add(String.Empty);
                        lstCsnkBackName.Add(String.Empty);
                        lstCsnkAddName.Add(String.Empty);

                        if (opt.FaceCsink)
                        {
                            lstCsnkFaceName.Add(Properties.Resources.LST_001);
                        }

                        if (opt.NeckCsink)
                        {
                            lstCsnkNeckName.Add(Properties.Resources.LST_002);
                        }

                        if (opt.BackCsink)
                        {
                            lstCsnkBackName.Add(Properties.Resources.LST_003);
                        }

                        if (opt.AddCsink)
                        {
                            lstCsnkAddName.Add(Properties.Resources.LST_004);
                        }

                        // Base entry name: the prefix alone, or nothing when the prefix is empty.
                        strTempOptionString = strOptPrefix;

                        // The base entry keeps the definition's OptionType but turns every
                        // countersink off, so GetKeyName computes intOpts = 0 for it.
                        optInfo = new sctOptionInfo(opt.OptionType, false, false, false, false);

                        lstSctOptionInfo = new List<sctOptionInfo>();
                        lstSctOptionInfo.Add(optInfo);

                        // The separator follows only a non-empty prefix, so for NONE the base
                        // entry's name is just the CMB_007 text.
                        if (!strTempOptionString.Length.Equals(0))
                        {
                            strTempOptionString += strFormat;
                        }

                        // Value 0 carries no meaning for option entries; the choice is identified
                        // by the flags in the one-element list.
                        this.cmbOption.Items.Add(new sctComboBoxItem(
                            0,
                            strTempOptionString + Properties.Resources.CMB_007,
                            lstSctOptionInfo));

                        // Loop order is Back outermost, then Neck, then Face, with Add innermost;
                        // this fixes the order of the entries. The name itself is always built
                        // Face, Neck, Back, Add. For COUNTERBORE BLIND in CreateComboData2009
                        // (Face and Neck allowed, empty prefix) the base entry is followed by
                        // LST_001, LST_002 and LST_001＋LST_002, with intOpts 1, 2 and 3.
                        foreach (String _csnkBack in lstCsnkBackName)
                        {
                            blnCheckCsnkBack = (!_csnkBack.Length.Equals(0));

                            foreach (String _csnkNeck in lstCsnkNeckName)
                            {
                                blnCheckCsnkNeck = (!_csnkNeck.Length.Equals(0));

                                foreach (String _csnkFace in lstCsnkFaceName)
                                {
                                    blnCheckCsnkFace = (!_csnkFace.Length.Equals(0));

                                    foreach (String _csnkAdd in lstCsnkAddName)
                                    {
                                        blnCheckCsnkAdd = (!_csnkAdd.Length.Equals(0));

                                        // The all-empty combination is skipped because the base
                                        // entry already covers it; without this check it would be
                                        // listed twice.
                                        if (blnCheckCsnkFace || 
                                            blnCheckCsnkNeck ||
                                            blnCheckCsnkBack ||
                                            blnCheckCsnkAdd)
                                        {
                                            // The name is rebuilt from the prefix for this
                                            // combination, and each part below is preceded by
                                            // strFormat only when something comes before it.
                                            sbName.Length = 0;
                                            sbName.Append(strOptPrefix);

                                            // For a DRILL_DIAMETER definition with Face and Back
                                            // chosen, the name grows from STR_001 to
                                            // STR_001＋LST_001 and then to STR_001＋LST_001＋LST_003.
                                            if (blnCheckCsnkFace)
                                            {
                                                if (!sbName.Length.Equals(0))
                                                {
                                                    sbName.Append(strFormat);
                                                }
                                                sbName.Append(_csnkFace);
                                            }

                                            if (blnCheckCsnkNeck)
                                            {
                                                if (!sbName.Length.Equals(0))
                                                {
                                                    sbName.Append(strFormat);
                                                }
                                                sbName.Append(_csnkNeck);
                                            }

                                            if (blnCheckCsnkBack)
                                            {
                                                if (!sbName.Length.Equals(0))
                                                {
                                                    sbName.Append(strFormat);
                                                }
                                                sbName.Append(_csnkBack);
                                            }

                                            if (blnCheckCsnkAdd)
                                            {
                                                if (!sbName.Length.Equals(0))
                                                {
                                                    sbName.Append(strFormat);
                                                }
                                                sbName.Append(_csnkAdd);
                                            }

                                            // The entry's flags are exactly the chosen combination
                                            // and it keeps the definition's OptionType; GetKeyName
                                            // reads this back through OptionInfo[0].
                                            optInfo = new sctOptionInfo(
                                                opt.OptionType,
                                                blnCheckCsnkFace,
                                                blnCheckCsnkNeck,
                                                blnCheckCsnkBack,
                                                blnCheckCsnkAdd);

                                            lstSctOptionInfo = new List<sctOptionInfo>();
                                            lstSctOptionInfo.Add(optInfo);

                                            // The combo tells entries apart only by position and
                                            // the flags they carry; equal display names would not
                                            // merge them.
                                            this.cmbOption.Items.Add(new sctComboBoxItem(
                                                0, sbName.ToString(), lstSctOptionInfo));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in the middle of the loops leaves the entries added so far in the
                // combo; the message shows the exception text.
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, ex.Message);
            }
            finally
            {
                this.cmbOption.ResumeLayout();
            }
        }

        /// <summary>
        /// 穴径オプションのコンボボックスが選択された時のイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            //準規格・穴形状・貫通深さ・オプション全てが選択されていない場合は処理を終了
            if (this.cmbStandard.SelectedIndex.Equals(-1) || 
                this.cmbHoleType.SelectedIndex.Equals(-1) ||
                this.cmbExtrusion.SelectedIndex.Equals(-1) || 
                this.cmbOption.SelectedIndex.Equals(-1))
            {
                // Runs on every option selection and, through btnUpdate_Click, after each
                // successful update. The full-selection check also absorbs the -1 resets made by
                // the other handlers.
                return;
            }

            //コンボボックスで選択された規格の値を格納
            Calloutformat.enmStandard enmStandard = 
                (Calloutformat.enmStandard)
                    ((sctComboBoxItem)this.cmbStandard.SelectedItem).Value;

            //書式文字列の値
            String strVal = String.Empty;

            //書式文字列の入力領域を初期化
            ClearFormatText();

            //選択された規格の書式文字列を取得＜失敗時は処理を終了＞
            if (!this.objData.GetValue(enmStandard, GetKeyName(), out strVal))
            {
                // GetKeyName returns the key and also stores it in strCurrentKeyName, which
                // btnUpdate_Click later writes to. An unmatched combination passes an empty key
                // name to GetValue. A false result from GetValue shows MSG_006 and closes the
                // form, after txtMain has already been cleared.
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_006);
                this.Close();
                return;
            }

            //ファイルから読み取った書式文字列を表示
            ShowFormatText(strVal);
        }

        #endregion

        #region "サブルーチン"

        /// <summary>
        /// データバリデーションを実行します
        /// </summary>
        /// <returns>正常ならTrueを戻す</returns>
        private Boolean Validator()
        {
            //文字列のトリム
            this.txtIndicator.Text = this.txtIndicator.Text.Trim();

            //文字数は5文字まで
            if (this.txtIndicator.Text.Length > 5)
            {
                // txtIndicator was trimmed just before, so the limit counts characters without
                // surrounding spaces: "  ABC  " becomes "ABC" and passes, while six characters
                // fail. The check runs for either standard, even while the box is disabled for
                // ISO.
                Message.ShowWarningMessage(Properties.Resources.DLL_NAME, 
                                           Properties.Resources.MSG_010);
                return false;
            }

            //改行ごとの配列に分解
            String[] strVal = Regex.Split(this.txtMain.Text, "\r\n");
            // txtMain is split on CRLF only, so a bare LF stays inside a line. Regex.Split returns
            // at least one element; empty text gives a single empty line, and empty text passes
            // all three rules below.
            if (!strVal.Length.Equals(0))
            {
                // Rule 1: no line may start with an asterisk once surrounding spaces are ignored.
                // Blank lines are skipped by the length test before Substring, which would
                // otherwise throw on them.
                for (Int32 i = 0; i < strVal.Length; i++)
                {
                    //行の初めに「*」が含まれている場合
                    if (!strVal[i].Trim().Length.Equals(0) && 
                        strVal[i].Trim().Substring(0, 1).Equals("*"))
                    {
                        Message.ShowWarningMessage(
                            Properties.Resources.DLL_NAME, 
                            "\"*\"" + Properties.Resources.MSG_011 + 
                            (i + 1) + 
                            Properties.Resources.MSG_012);
                        return false;
                    }
                }

                //改行は複数行に渡るまで入力不可
                for (Int32 i = 0; i < strVal.Length - 1; i++)
                {
                    if (strVal[i].Length.Equals(0) || 
                        !strVal[i].Substring(strVal[i].Length - 1, 1).Equals("\\"))
                    {
                        Message.ShowWarningMessage(Properties.Resources.DLL_NAME, 
                            Properties.Resources.MSG_013 + (i + 1) + Properties.Resources.MSG_012);
                        return false;
                    }
                }

                //最終行に「\」がある場合
                if (!strVal[strVal.Length - 1].Length.Equals(0) && 
                    strVal[strVal.Length - 1].Substring(strVal[strVal.Length - 1].Length - 1, 1).Equals("\\"))
                {
                    // Rule 3: the last line must not end with a backslash, since no line follows
                    // it. An empty last line, from text ending in CRLF, passes this check.
                    Message.ShowWarningMessage(Properties.Resources.DLL_NAME,
                                               Properties.Resources.MSG_014);
                    return false;
                }
            }

            // Passing validation leaves txtMain unchanged; only txtIndicator has been rewritten,
            // trimmed.
            return true;
        }

        /// <summary>
        /// 書式文字列を初期化します
        /// </summary>
        private void ClearFormatText()
        {
            // Keeps the rule that txtMain is editable and btnUpdate enabled only while a value
            // loaded for the current selection is shown. Every handler that changes a selection
            // calls this before loading anything.
            this.txtMain.Enabled = false;
            this.txtMain.Text = String.Empty;
            this.btnUpdate.Enabled = false;
        }

        /// <summary>
        /// 表示する書式文字列を設定します
        /// </summary>
        /// <param name="strValue">書式文字列の値</param>
        private void ShowFormatText(String strValue)
        {
            // Counterpart of ClearFormatText. Its only call comes after a successful GetValue, so
            // the update button becomes available only for a loaded key.
            this.txtMain.Enabled = true;
            this.txtMain.Text = strValue;
            this.btnUpdate.Enabled = true;
        }

        /// <summary>
        /// 穴径情報のディクショナリを作成します
        /// </summary>
        /// <returns>成功ならTurn</returns>
        private Boolean CreateComboData()
        {
            // Year 17 uses the 2009 tables, and 18 and 19 reach the same builder through
            // CreateComboData2010 and CreateComboData2011. Years 20 to 28 use CreateComboData2012.
            // Any other Year returns false, which FrmMain_Load reports as MSG_001.
            switch (this.objVersion.Year)
            {
                case 17:
                    return CreateComboData2009();

                case 18:
                    return CreateComboData2010();

                case 19:
                    return CreateComboData2011();

                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                    return CreateComboData2012();

                default:
                    return false;
            }
        }

        /// <summary>
        /// 貫通深さキー用のディクショナリを作成します
        /// </summary>
        /// <returns>成功ならTurn</returns>
        private Boolean CreateKeyDict()
        {
            // Years 17 and 18 get the 48-entry map from CreateKeyDict2009; 19 and 20 to 28 get the
            // 53-entry map from CreateKeyDict2011. Year 19 therefore pairs the 2009 option tables
            // with the 2011 key map.
            switch (this.objVersion.Year)
            {
                case 17:
                    return CreateKeyDict2009();

                case 18:
                    return CreateKeyDict2010();

                case 19:
                    return CreateKeyDict2011();

                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                    return CreateKeyDict2011();

                default:
                    return false;
            }
        }

        /// <summary>
        /// キー文字列を取得します
        /// </summary>
        /// <returns>キー名</returns>
        private String GetKeyName()
        {
            // Cleared first, so a Year with no mapping leaves an empty key instead of the previous
            // one. The Year split matches CreateKeyDict, because each mapping's indices fit only
            // the dictionary built alongside it: GetKeyName2009 with CreateKeyDict2009,
            // GetKeyName2011 with CreateKeyDict2011.
            this.strCurrentKeyName = String.Empty;

            switch (this.objVersion.Year)
            {
                case 17:
                    this.strCurrentKeyName = GetKeyName2009();
                    break;

                case 18:
                    this.strCurrentKeyName = GetKeyName2010();
                    break;

                case 19:
                    this.strCurrentKeyName = GetKeyName2011();
                    break;

                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                    this.strCurrentKeyName = GetKeyName2011();
                    break;

                default:
                    break;
            }

            // Returned, and also kept in the field for btnUpdate_Click.
            return this.strCurrentKeyName;
        }

        #endregion

        #region "バージョン毎のデータ取得処理"

        /// <summary>
        /// SW2009用：穴径情報のディクショナリを作成
        /// </summary>
        /// <returns>成功時はTrue</returns>
        private Boolean CreateComboData2009()
        {
            //穴径定義のディクショナリ
            this.dicExtrusion = 
                new Dictionary<enmHoleType, List<sctComboBoxItem>>();

            // lstSctOption is replaced with a new list before each depth item, except where one
            // list is meant to be shared, so items do not see each other's definitions. The list
            // created here serves COUNTERBORE BLIND.
            List<sctComboBoxItem> lstSctCombo = new List<sctComboBoxItem>();
            List<sctOptionInfo> lstSctOption = new List<sctOptionInfo>();
            sctOptionInfo sctOption;

            #region "座ぐり"

            //有底
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, true, false, false);
            // COUNTERBORE BLIND allows Face and Neck, giving intOpts 0 to 3 in GetKeyName (keys 1
            // to 4); THRU adds Back, giving 0 to 7 (keys 5 to 12).
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem(
                (Int32)enmExtrusionType.BLIND, Properties.Resources.CMB_008, lstSctOption));

            //貫通
            lstSctOption = new List<sctOptionInfo>();
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, true, true, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem(
                (Int32)enmExtrusionType.THRU, Properties.Resources.CMB_009, lstSctOption));

            //ディクショナリに値を追加
            this.dicExtrusion.Add(enmHoleType.COUNTERBORE, lstSctCombo);

            #endregion

            #region "皿"

            //文字列配列の再定義
            lstSctCombo = new List<sctComboBoxItem>();

            //有底（オプションなし）
            lstSctOption = new List<sctOptionInfo>();
            // COUNTERSINK BLIND gets an empty list, which cmbExtrusion_SelectedIndexChanged turns
            // into the single disabled CMB_006 entry; GetKeyName then resolves it to index 19.
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.BLIND, Properties.Resources.CMB_008, lstSctOption));

            //貫通
            lstSctOption = new List<sctOptionInfo>();
            // THRU allows only Back, so its option entries carry intOpts 0 or 4, matching the
            // GetKeyName cases for indices 21 and 22.
            sctOption = new sctOptionInfo(enmOptionType.NONE, false, false, true, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU, Properties.Resources.CMB_009, lstSctOption));

            //ディクショナリに値を追加
            this.dicExtrusion.Add(enmHoleType.COUNTERSINK, lstSctCombo);

            #endregion

            #region "穴"

            //文字列配列の再定義
            lstSctCombo = new List<sctComboBoxItem>();

            //有底
            lstSctOption = new List<sctOptionInfo>();
            // HOLE allows Face when BLIND (intOpts 0 or 1) and Face plus Back when THRU (0, 1, 4,
            // 5).
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, false, false, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.BLIND, Properties.Resources.CMB_008, lstSctOption));

            //貫通
            lstSctOption = new List<sctOptionInfo>();
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, false, true, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU, Properties.Resources.CMB_009, lstSctOption));

            //ディクショナリに値を追加
            this.dicExtrusion.Add(enmHoleType.HOLE, lstSctCombo);

            #endregion

            #region "ネジ穴"

            //文字列配列の再定義
            lstSctCombo = new List<sctComboBoxItem>();

            //有底
            lstSctOption = new List<sctOptionInfo>();
            // TAP BLIND has three definitions that differ only in OptionType, each allowing Face,
            // so the option combo lists six entries: a base entry and a Face entry per type.
            sctOption = new sctOptionInfo(enmOptionType.DRILL_DIAMETER, true, false, false, false);
            lstSctOption.Add(sctOption);
            sctOption = new sctOptionInfo(enmOptionType.SCREW_THREAD, true, false, false, false);
            lstSctOption.Add(sctOption);
            sctOption = new sctOptionInfo(enmOptionType.DELETE_THREAD, true, false, false, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.BLIND, Properties.Resources.CMB_008, lstSctOption));

            //貫通
            lstSctOption = new List<sctOptionInfo>();
            // This list is shared below by THRU, THRU_STOP, NextSURFACE and NextSURFECE_BLIND, so
            // those four depth choices offer identical option entries.
            sctOption = new sctOptionInfo(enmOptionType.DRILL_DIAMETER, true, false, true, false);
            lstSctOption.Add(sctOption);
            sctOption = new sctOptionInfo(enmOptionType.SCREW_THREAD, true, false, true, false);
            lstSctOption.Add(sctOption);
            sctOption = new sctOptionInfo(enmOptionType.DELETE_THREAD, true, false, true, false);
            lstSctOption.Add(sctOption);

            //ねじ山の呼びのみのオプション
            List<sctOptionInfo> lstSctOption2 = new List<sctOptionInfo>();

            // THRU_NextSURFACE gets its own list holding only the SCREW_THREAD definition;
            // GetKeyName maps this depth without looking at OptionType.
            sctOption = new sctOptionInfo(enmOptionType.SCREW_THREAD, true, false, true, false);
            lstSctOption2.Add(sctOption);

            // The add order sets the order of the depth combo. The Int32 values come from
            // enmExtrusionType and are what GetKeyName switches on.
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU, Properties.Resources.CMB_009, lstSctOption));
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU_STOP, Properties.Resources.CMB_010, lstSctOption));
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU_NextSURFACE, Properties.Resources.CMB_011, lstSctOption2));
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.NextSURFACE, Properties.Resources.CMB_012, lstSctOption));
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.NextSURFECE_BLIND, Properties.Resources.CMB_013, lstSctOption));

            //ディクショナリに値を追加
            this.dicExtrusion.Add(enmHoleType.TAP, lstSctCombo);

            #endregion

            #region "パイプネジ穴"

            //文字列配列の再定義
            lstSctCombo = new List<sctComboBoxItem>();

            //有底
            lstSctOption = new List<sctOptionInfo>();
            // PTAP has the same pattern as HOLE: Face for BLIND, Face and Back for THRU.
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, false, false, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.BLIND, Properties.Resources.CMB_008, lstSctOption));

            //貫通
            lstSctOption = new List<sctOptionInfo>();
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, false, true, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU, Properties.Resources.CMB_009, lstSctOption));

            //ディクショナリに値を追加
            this.dicExtrusion.Add(enmHoleType.PTAP, lstSctCombo);

            #endregion

            //正常終了
            return true;
        }

        /// <summary>
        /// SW2012用：穴径情報のディクショナリを作成
        /// </summary>
        /// <returns>成功時はTrue</returns>
        private Boolean CreateComboData2012()
        {
            //穴径定義のディクショナリ
            this.dicExtrusion =
                new Dictionary<enmHoleType, List<sctComboBoxItem>>();

            // Same as CreateComboData2009 except for COUNTERSINK, whose definitions allow the Add
            // countersink: BLIND gets Add instead of an empty list, and THRU gets Back plus Add.
            List<sctComboBoxItem> lstSctCombo = new List<sctComboBoxItem>();
            List<sctOptionInfo> lstSctOption = new List<sctOptionInfo>();
            sctOptionInfo sctOption;

            #region "座ぐり"

            //有底
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, true, false, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem(
                (Int32)enmExtrusionType.BLIND, Properties.Resources.CMB_008, lstSctOption));

            //貫通
            lstSctOption = new List<sctOptionInfo>();
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, true, true, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem(
                (Int32)enmExtrusionType.THRU, Properties.Resources.CMB_009, lstSctOption));

            //ディクショナリに値を追加
            this.dicExtrusion.Add(enmHoleType.COUNTERBORE, lstSctCombo);

            #endregion

            #region "皿"

            //文字列配列の再定義
            lstSctCombo = new List<sctComboBoxItem>();

            //有底
            lstSctOption = new List<sctOptionInfo>();
            // BLIND allows only Add, so the option entries are the base entry (intOpts 0, index
            // 19) and the Add entry (8, index 20) under GetKeyName2011.
            sctOption = new sctOptionInfo(enmOptionType.NONE, false, false, false, true);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.BLIND, Properties.Resources.CMB_008, lstSctOption));

            //貫通
            lstSctOption = new List<sctOptionInfo>();
            // THRU allows Back and Add. Following the loop order of
            // cmbExtrusion_SelectedIndexChanged, the entries are the base (0), LST_004 (8),
            // LST_003 (4) and LST_003＋LST_004 (12). GetKeyName2011 maps these to indices 21, 23,
            // 22 and 24.
            sctOption = new sctOptionInfo(enmOptionType.NONE, false, false, true, true);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU, Properties.Resources.CMB_009, lstSctOption));

            //ディクショナリに値を追加
            this.dicExtrusion.Add(enmHoleType.COUNTERSINK, lstSctCombo);

            #endregion

            #region "穴"

            //文字列配列の再定義
            lstSctCombo = new List<sctComboBoxItem>();

            //有底
            lstSctOption = new List<sctOptionInfo>();
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, false, false, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.BLIND, Properties.Resources.CMB_008, lstSctOption));

            //貫通
            lstSctOption = new List<sctOptionInfo>();
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, false, true, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU, Properties.Resources.CMB_009, lstSctOption));

            //ディクショナリに値を追加
            this.dicExtrusion.Add(enmHoleType.HOLE, lstSctCombo);

            #endregion

            #region "ネジ穴"

            //文字列配列の再定義
            lstSctCombo = new List<sctComboBoxItem>();

            //有底
            lstSctOption = new List<sctOptionInfo>();
            // From here on the TAP, HOLE-style and PTAP definitions are the same as in the 2009
            // table; the key mappings give them their indices.
            sctOption = new sctOptionInfo(enmOptionType.DRILL_DIAMETER, true, false, false, false);
            lstSctOption.Add(sctOption);
            sctOption = new sctOptionInfo(enmOptionType.SCREW_THREAD, true, false, false, false);
            lstSctOption.Add(sctOption);
            sctOption = new sctOptionInfo(enmOptionType.DELETE_THREAD, true, false, false, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.BLIND, Properties.Resources.CMB_008, lstSctOption));

            //貫通
            lstSctOption = new List<sctOptionInfo>();
            sctOption = new sctOptionInfo(enmOptionType.DRILL_DIAMETER, true, false, true, false);
            lstSctOption.Add(sctOption);
            sctOption = new sctOptionInfo(enmOptionType.SCREW_THREAD, true, false, true, false);
            lstSctOption.Add(sctOption);
            sctOption = new sctOptionInfo(enmOptionType.DELETE_THREAD, true, false, true, false);
            lstSctOption.Add(sctOption);

            //ねじ山の呼びのみのオプション
            List<sctOptionInfo> lstSctOption2 = new List<sctOptionInfo>();

            // Own single-definition list for THRU_NextSURFACE, as in the 2009 table.
            sctOption = new sctOptionInfo(enmOptionType.SCREW_THREAD, true, false, true, false);
            lstSctOption2.Add(sctOption);

            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU, Properties.Resources.CMB_009, lstSctOption));
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU_STOP, Properties.Resources.CMB_010, lstSctOption));
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU_NextSURFACE, Properties.Resources.CMB_011, lstSctOption2));
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.NextSURFACE, Properties.Resources.CMB_012, lstSctOption));
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.NextSURFECE_BLIND, Properties.Resources.CMB_013, lstSctOption));

            //ディクショナリに値を追加
            this.dicExtrusion.Add(enmHoleType.TAP, lstSctCombo);

            #endregion

            #region "パイプネジ穴"

            //文字列配列の再定義
            lstSctCombo = new List<sctComboBoxItem>();

            //有底
            lstSctOption = new List<sctOptionInfo>();
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, false, false, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.BLIND, Properties.Resources.CMB_008, lstSctOption));

            //貫通
            lstSctOption = new List<sctOptionInfo>();
            sctOption = new sctOptionInfo(enmOptionType.NONE, true, false, true, false);
            lstSctOption.Add(sctOption);
            lstSctCombo.Add(new sctComboBoxItem((Int32)enmExtrusionType.THRU, Properties.Resources.CMB_009, lstSctOption));

            //ディクショナリに値を追加
            this.dicExtrusion.Add(enmHoleType.PTAP, lstSctCombo);

            #endregion

            //正常終了
            return true;
        }

        /// <summary>
        /// SW2009用：ドキュメントオプションのキー文字列のディクショナリを作成
        /// </summary>
        /// <returns>成功時はTrue</returns>
        private Boolean CreateKeyDict2009()
        {
            // The index numbers are a contract with the switch in GetKeyName2009: changing a
            // number or a name here changes which key of the definition file a selection edits.
            // Keys run from 1 to 48 without gaps and none is 0, so the unmatched result 0 never
            // finds a key. A fresh dictionary per call keeps Add from throwing on repeated
            // indices.
            this.dicKeyNameData = new Dictionary<int, string>();

            #region "座ぐり穴"

            //座ぐり穴でファイルから査定されるキー文字列
            this.dicKeyNameData.Add(1, "COUNTERBORE-BLIND");
            // Indices 1 to 4 are COUNTERBORE BLIND; GetKeyName2009 maps intOpts 0 → 1, 2 → 2, 1 →
            // 3 and 3 → 4.
            this.dicKeyNameData.Add(2, "COUNTERBORE-BLIND(csms)");
            this.dicKeyNameData.Add(3, "COUNTERBORE-BLIND(csns)");
            this.dicKeyNameData.Add(4, "COUNTERBORE-BLIND(csnm)");
            // Indices 5 to 12 are COUNTERBORE THRU; GetKeyName2009 maps intOpts 0, 4, 2, 6, 1, 5,
            // 3, 7 to them in that order.
            this.dicKeyNameData.Add(5, "COUNTERBORE-THRU");
            this.dicKeyNameData.Add(6, "COUNTERBORE-THRU(csfs)");
            this.dicKeyNameData.Add(7, "COUNTERBORE-THRU(csms)");
            this.dicKeyNameData.Add(8, "COUNTERBORE-THRU(csmf)");
            this.dicKeyNameData.Add(9, "COUNTERBORE-THRU(csns)");
            this.dicKeyNameData.Add(10, "COUNTERBORE-THRU(csnf)");
            this.dicKeyNameData.Add(11, "COUNTERBORE-THRU(csnm)");
            this.dicKeyNameData.Add(12, "COUNTERBORE-THRU(csal)");

            #endregion

            #region "穴"

            //穴でファイルから査定されるキー文字列
            this.dicKeyNameData.Add(13, "HOLE-BLIND");
            // Indices 13 and 14 are HOLE BLIND with intOpts 0 and 1; 15 to 18 are HOLE THRU with
            // intOpts 0, 4, 1, 5 in index order.
            this.dicKeyNameData.Add(14, "HOLE-BLIND(csns)");
            this.dicKeyNameData.Add(15, "HOLE-THRU");
            this.dicKeyNameData.Add(16, "HOLE-THRU(csfs)");
            this.dicKeyNameData.Add(17, "HOLE-THRU(csns)");
            this.dicKeyNameData.Add(18, "HOLE-THRU(csnf)");
            
            #endregion
            
            #region "皿穴"

            //皿穴でファイルから査定されるキー文字列
            this.dicKeyNameData.Add(19, "COUNTERSINK-BLIND");
            // Under GetKeyName2009 only 19 (BLIND), 21 (THRU, intOpts 0) and 22 (THRU, intOpts 4)
            // are reachable. Indices 20, 23 and 24 still reach Calloutformat through lstKeyNames.
            this.dicKeyNameData.Add(20, "COUNTERSINK-BLIND(headclr)");
            this.dicKeyNameData.Add(21, "COUNTERSINK-THRU");
            this.dicKeyNameData.Add(22, "COUNTERSINK-THRU(csfs)");
            this.dicKeyNameData.Add(23, "COUNTERSINK-THRU(headclr)");
            this.dicKeyNameData.Add(24, "COUNTERSINK-THRU(hcfs)");

            #endregion

            #region "ネジ穴"

            //ネジ穴でファイルから査定されるキー文字列
            this.dicKeyNameData.Add(25, "TAP-BLIND");
            // No GetKeyName2009 branch yields 27. BLIND gives 28 and 29 for DRILL_DIAMETER and
            // SCREW_THREAD, 25 and 26 for DELETE_THREAD. THRU gives 30 to 33, except SCREW_THREAD,
            // which gives 39 to 42.
            this.dicKeyNameData.Add(26, "TAP-BLIND(csns)");
            this.dicKeyNameData.Add(27, "TAP-BLIND(series)");
            this.dicKeyNameData.Add(28, "TAP-BLIND(ct)");
            this.dicKeyNameData.Add(29, "TAP-BLIND(ctcsns)");
            this.dicKeyNameData.Add(30, "TAP-THRU(tt)");
            this.dicKeyNameData.Add(31, "TAP-THRU(ttcsns)");
            this.dicKeyNameData.Add(32, "TAP-THRU(ttcsfs)");
            this.dicKeyNameData.Add(33, "TAP-THRU(ttcsnf)");
            // Indices 34 to 37 serve DRILL_DIAMETER and DELETE_THREAD on THRU_STOP and
            // NextSURFECE_BLIND, with intOpts 0, 4, 1, 5 in index order. SCREW_THREAD reaches 38
            // and 40 to 42 from several depths, and 39 only from THRU with intOpts 0.
            this.dicKeyNameData.Add(34, "TAP-DRILLTHRU");
            this.dicKeyNameData.Add(35, "TAP-DRILLTHRU(csfs)");
            this.dicKeyNameData.Add(36, "TAP-DRILLTHRU(csns)");
            this.dicKeyNameData.Add(37, "TAP-DRILLTHRU(csnf)");
            this.dicKeyNameData.Add(38, "TAP-DRILLTHRU(ct)");
            this.dicKeyNameData.Add(39, "TAP-DRILLTHRU(cstt)");
            this.dicKeyNameData.Add(40, "TAP-DRILLTHRU(ctcsns)");
            this.dicKeyNameData.Add(41, "TAP-DRILLTHRU(ctcsfs)");
            this.dicKeyNameData.Add(42, "TAP-DRILLTHRU(ctcsnf)");

            #endregion

            #region "パイプネジ穴"

            //パイプネジ穴でファイルから査定されるキー文字列
            this.dicKeyNameData.Add(43, "PTAP-BLIND");
            // Indices 43 to 48 are PTAP: BLIND with intOpts 0 and 1, then THRU with intOpts 0, 4,
            // 1, 5 in index order.
            this.dicKeyNameData.Add(44, "PTAP-BLIND(csns)");
            this.dicKeyNameData.Add(45, "PTAP-THRU");
            this.dicKeyNameData.Add(46, "PTAP-THRU(csfs)");
            this.dicKeyNameData.Add(47, "PTAP-THRU(csns)");
            this.dicKeyNameData.Add(48, "PTAP-THRU(csnf)");

            #endregion

            //正常終了
            return true;
        }

        /// <summary>
        /// SW2009用：穴定義リストでの名称からドキュメントオプションのキー文字列を切り出す
        /// </summary>
        /// <returns>キー文字列</returns>
        private String GetKeyName2009()
        {
            //固例の種別を表す配列添え字
            Int32 intIndex = 0;

            //空のオプション情報
            sctOptionInfo sctOpt;

            //各コンボボックスの選択状態を確認
            if (this.cmbHoleType.SelectedIndex.Equals(-1) || 
                this.cmbExtrusion.SelectedIndex.Equals(-1) ||
                this.cmbOption.SelectedIndex.Equals(-1))
            {
                // Returns an empty key without touching dicKeyNameData when any of the three
                // combos is unselected.
                return String.Empty;
            }

            //穴形状の値を格納
            enmHoleType iHole = 
                (enmHoleType)((sctComboBoxItem)this.cmbHoleType.SelectedItem).Value;

            //貫通深さの値を格納
            enmExtrusionType iExtrusion = 
                (enmExtrusionType)((sctComboBoxItem)this.cmbExtrusion.SelectedItem).Value;

            //オプションにオプション情報が設定されている場合は取得
            sctOpt = new sctOptionInfo();
            // The option combo holds either option entries (sctComboBoxItem) or, for a depth with
            // no options, a plain string. Only option entries supply flags; for the string, sctOpt
            // stays all false with OptionType NONE, so intOpts is 0.
            if(this.cmbOption.SelectedItem.GetType().Equals(typeof(sctComboBoxItem))){
                // Every option entry built by cmbExtrusion_SelectedIndexChanged carries exactly
                // one sctOptionInfo, so index 0 holds the entry's own flags.
                sctOpt = ((sctComboBoxItem)this.cmbOption.SelectedItem).OptionInfo[0];
            }

            //穴径定義のオプションが有り無しをビットフラグ化
            //最下位ビットが上皿穴、２番目のビットがくびれ部皿穴、３番目のビットが下皿穴
            Int32 intOpts = 0;
            // Bits: Face 1, Neck 2, Back 4, with AddCsink ignored here. COUNTERBORE THRU with Face
            // and Back chosen gives 1 + 4 = 5, which maps to index 10 below.
            if (sctOpt.FaceCsink) intOpts += 1;
            if (sctOpt.NeckCsink) intOpts += 2;
            if (sctOpt.BackCsink) intOpts += 4;

            //穴形状ごとに処理を分岐
            switch (iHole)
            {
                // Each depth branch lists only the intOpts values its table can produce. Any other
                // value leaves intIndex at 0, and the method then returns an empty string.
                case enmHoleType.COUNTERBORE: //座ぐりのとき
                    //貫通深さごとに処理を分岐
                    switch (iExtrusion)
                    {
                        case enmExtrusionType.BLIND: //貫通深さで有底を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 1;
                                    break;
                                case 1:
                                    intIndex = 3;
                                    break;
                                case 2:
                                    intIndex = 2;
                                    break;
                                case 3:
                                    intIndex = 4;
                                    break;
                            }
                            break;

                        case enmExtrusionType.THRU: //貫通深さで貫通（通し）を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 5;
                                    break;
                                case 1:
                                    intIndex = 9;
                                    break;
                                case 2:
                                    intIndex = 7;
                                    break;
                                case 3:
                                    intIndex = 11;
                                    break;
                                case 4:
                                    intIndex = 6;
                                    break;
                                case 5:
                                    intIndex = 10;
                                    break;
                                case 6:
                                    intIndex = 8;
                                    break;
                                case 7:
                                    intIndex = 12;
                                    break;
                            }
                            break;
                    }
                    break;

                case enmHoleType.COUNTERSINK: //皿穴が選択された時
                    //貫通深さごとに処理を分岐
                    switch (iExtrusion)
                    {
                        // Always 19, whatever the flags: with the 2009 tables COUNTERSINK BLIND
                        // has only the plain-string option entry.
                        case enmExtrusionType.BLIND: //貫通深さで有底を選択したとき
                            intIndex = 19;
                            break;

                        case enmExtrusionType.THRU: //貫通深さで貫通（通し）を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 21;
                                    break;
                                case 4:
                                    intIndex = 22;
                                    break;
                            }
                            break;
                    }
                    break;

                case enmHoleType.HOLE: //穴が選択された時
                    //貫通深さごとに処理を分岐
                    switch (iExtrusion)
                    {
                        case enmExtrusionType.BLIND: //貫通深さで有底を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 13;
                                    break;
                                case 1:
                                    intIndex = 14;
                                    break;
                            }
                            break;

                        case enmExtrusionType.THRU: //貫通深さで貫通（通し）を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 15;
                                    break;
                                case 1:
                                    intIndex = 17;
                                    break;
                                case 4:
                                    intIndex = 16;
                                    break;
                                case 5:
                                    intIndex = 18;
                                    break;
                            }
                            break;

                    }
                    break;

                case enmHoleType.TAP: //ネジ穴が選択された時
                    //貫通深さで分岐
                    switch (iExtrusion)
                    {
                        // For TAP, OptionType matters as well as intOpts. On BLIND, DRILL_DIAMETER
                        // and SCREW_THREAD both give 28 and 29, while DELETE_THREAD gives 25 and
                        // 26.
                        case enmExtrusionType.BLIND: //貫通深さで有底を選択したとき
                            //オプションで分岐
                            switch (sctOpt.OptionType)
                            {
                                case enmOptionType.DRILL_DIAMETER: //下穴径の大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 28;
                                            break;
                                        case 1:
                                            intIndex = 29;
                                            break;
                                    }
                                    break;
                                case enmOptionType.SCREW_THREAD: //ねじの大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 28;
                                            break;
                                        case 1:
                                            intIndex = 29;
                                            break;
                                    }
                                    break;
                                case enmOptionType.DELETE_THREAD: //ねじの大きさ（ねじ山消去）を表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 25;
                                            break;
                                        case 1:
                                            intIndex = 26;
                                            break;
                                    }
                                    break;
                            }
                            break;

                        // On THRU, DRILL_DIAMETER and DELETE_THREAD share 30 to 33, while
                        // SCREW_THREAD goes to 39 to 42; for example, SCREW_THREAD with Face only
                        // (intOpts 1) gives 40.
                        case enmExtrusionType.THRU: //貫通深さで貫通（通し）を選択したとき
                            //オプションで分岐
                            switch (sctOpt.OptionType)
                            {
                                case enmOptionType.DRILL_DIAMETER: //下穴径の大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 30;
                                            break;
                                        case 1:
                                            intIndex = 31;
                                            break;
                                        case 4:
                                            intIndex = 32;
                                            break;
                                        case 5:
                                            intIndex = 33;
                                            break;
                                    }
                                    break;
                                case enmOptionType.SCREW_THREAD: //ねじの大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 39;
                                            break;
                                        case 1:
                                            intIndex = 40;
                                            break;
                                        case 4:
                                            intIndex = 41;
                                            break;
                                        case 5:
                                            intIndex = 42;
                                            break;
                                    }
                                    break;
                                case enmOptionType.DELETE_THREAD: //ねじの大きさ（ねじ山消去）を表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 30;
                                            break;
                                        case 1:
                                            intIndex = 31;
                                            break;
                                        case 4:
                                            intIndex = 32;
                                            break;
                                        case 5:
                                            intIndex = 33;
                                            break;
                                    }
                                    break;
                            }
                            break;

                        // The two case labels fall through to one block, so THRU_STOP and
                        // NextSURFECE_BLIND always resolve to the same key.
                        case enmExtrusionType.THRU_STOP: //通し（止まり穴補強付き）を選択したとき
                        case enmExtrusionType.NextSURFECE_BLIND: //次の面の深い皿穴付き（止まり穴補強付き）を選択したとき
                            switch (sctOpt.OptionType)
                            {
                                case enmOptionType.DRILL_DIAMETER: //下穴径の大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 34;
                                            break;
                                        case 1:
                                            intIndex = 36;
                                            break;
                                        case 4:
                                            intIndex = 35;
                                            break;
                                        case 5:
                                            intIndex = 37;
                                            break;
                                    }
                                    break;

                                // SCREW_THREAD here gives 38 for intOpts 0 rather than the 39 of
                                // THRU; intOpts 1, 4 and 5 give the same 40 to 42.
                                case enmOptionType.SCREW_THREAD: //ねじの大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 38;
                                            break;
                                        case 1:
                                            intIndex = 40;
                                            break;
                                        case 4:
                                            intIndex = 41;
                                            break;
                                        case 5:
                                            intIndex = 42;
                                            break;
                                    }
                                    break;

                                case enmOptionType.DELETE_THREAD: //ねじの大きさ（ねじ山消去）を表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 34;
                                            break;
                                        case 1:
                                            intIndex = 36;
                                            break;
                                        case 4:
                                            intIndex = 35;
                                            break;
                                        case 5:
                                            intIndex = 37;
                                            break;
                                    }
                                    break;
                            }
                            break;

                        // OptionType is not checked here because this depth's table offers only
                        // SCREW_THREAD; the result equals SCREW_THREAD on NextSURFACE.
                        case enmExtrusionType.THRU_NextSURFACE: //通し（次の面の皿穴付き）を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 38;
                                    break;
                                case 1:
                                    intIndex = 40;
                                    break;
                                case 4:
                                    intIndex = 41;
                                    break;
                                case 5:
                                    intIndex = 42;
                                    break;
                            }
                            break;


                        // NextSURFACE reuses the THRU indices for DRILL_DIAMETER and DELETE_THREAD
                        // (30 to 33) and the THRU_STOP indices for SCREW_THREAD (38, 40, 41, 42).
                        case enmExtrusionType.NextSURFACE: //次の面の深い皿穴付きを選択したとき
                            //オプションで分岐
                            switch (sctOpt.OptionType)
                            {
                                case enmOptionType.DRILL_DIAMETER: //下穴径の大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 30;
                                            break;
                                        case 1:
                                            intIndex = 31;
                                            break;
                                        case 4:
                                            intIndex = 32;
                                            break;
                                        case 5:
                                            intIndex = 33;
                                            break;
                                    }
                                    break;

                                case enmOptionType.SCREW_THREAD: //ねじの大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 38;
                                            break;
                                        case 1:
                                            intIndex = 40;
                                            break;
                                        case 4:
                                            intIndex = 41;
                                            break;
                                        case 5:
                                            intIndex = 42;
                                            break;
                                    }
                                    break;

                                case enmOptionType.DELETE_THREAD: //ねじの大きさ（ねじ山消去）を表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 30;
                                            break;
                                        case 1:
                                            intIndex = 31;
                                            break;
                                        case 4:
                                            intIndex = 32;
                                            break;
                                        case 5:
                                            intIndex = 33;
                                            break;
                                    }
                                    break;
                            }
                            break;

                    }
                    break;

                // PTAP follows the HOLE pattern, moved to indices 43 to 48.
                case enmHoleType.PTAP: //パイプネジ穴が選択された時
                    //貫通深さで分岐
                    switch (iExtrusion)
                    {
                        case enmExtrusionType.BLIND: //貫通深さで有底を選択したとき
                            switch(intOpts)
                            {
                                case 0:
                                    intIndex = 43;
                                    break;
                                case 1:
                                    intIndex = 44;
                                    break;
                            }
                            break;

                        case enmExtrusionType.THRU: //貫通深さで貫通（通し）を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 45;
                                    break;
                                case 1:
                                    intIndex = 47;
                                    break;
                                case 4:
                                    intIndex = 46;
                                    break;
                                case 5:
                                    intIndex = 48;
                                    break;
                            }
                            break;
                    }
                    break;

                default:
                    break;
            }

            //ディクショナリに指定した添え字があるかどうかチェック
            if (this.dicKeyNameData.ContainsKey(intIndex))
            {
                //キーの名称を戻す
                return this.dicKeyNameData[intIndex];
            }

            // Reached for an unmatched combination (intIndex 0); the caller then passes the empty
            // name on to objData.GetValue.
            return String.Empty;
        }

        /// <summary>
        /// SW2010用：穴径情報のディクショナリを作成
        /// </summary>
        /// <returns>成功時はTrue</returns>
        private Boolean CreateComboData2010()
        {
            // Year 18 builds the same option tables as Year 17.
            return CreateComboData2009();
        }

        /// <summary>
        /// SW2010用：ドキュメントオプションのキー文字列のディクショナリを作成
        /// </summary>
        /// <returns>成功時はTrue</returns>
        private Boolean CreateKeyDict2010()
        {
            // Same 48-entry key map as CreateKeyDict2009.
            return CreateKeyDict2009();
        }

        /// <summary>
        /// SW2010用：穴定義リストでの名称からドキュメントオプションのキー文字列を切り出す
        /// </summary>
        /// <returns>キー文字列</returns>
        private String GetKeyName2010()
        {
            // Same index mapping as GetKeyName2009, which fits the map built by CreateKeyDict2010.
            return GetKeyName2009();
        }

        /// <summary>
        /// SW2011用：穴径情報のディクショナリを作成
        /// </summary>
        /// <returns>成功時はTrue</returns>
        private Boolean CreateComboData2011()
        {
            // Year 19 comes here, so it uses the 2009 option tables together with
            // CreateKeyDict2011 and GetKeyName2011, as chosen by the dispatchers.
            return CreateComboData2009();
        }

        /// <summary>
        /// SW2011用：ドキュメントオプションのキー文字列のディクショナリを作成
        /// </summary>
        /// <returns>成功時はTrue</returns>
        private Boolean CreateKeyDict2011()
        {
            // Same as CreateKeyDict2009 up to index 40. A new TAP key is inserted at 41, which
            // moves the last two TAP keys to 42 and 43 and PTAP to 44 to 49, and four thread keys
            // are added at 50 to 53. GetKeyName2011 follows this numbering, so the two must change
            // together.
            this.dicKeyNameData = new Dictionary<int, string>();

            #region "座ぐり穴"

            //座ぐり穴でファイルから査定されるキー文字列
            this.dicKeyNameData.Add(1, "COUNTERBORE-BLIND");
            this.dicKeyNameData.Add(2, "COUNTERBORE-BLIND(csms)");
            this.dicKeyNameData.Add(3, "COUNTERBORE-BLIND(csns)");
            this.dicKeyNameData.Add(4, "COUNTERBORE-BLIND(csnm)");
            this.dicKeyNameData.Add(5, "COUNTERBORE-THRU");
            this.dicKeyNameData.Add(6, "COUNTERBORE-THRU(csfs)");
            this.dicKeyNameData.Add(7, "COUNTERBORE-THRU(csms)");
            this.dicKeyNameData.Add(8, "COUNTERBORE-THRU(csmf)");
            this.dicKeyNameData.Add(9, "COUNTERBORE-THRU(csns)");
            this.dicKeyNameData.Add(10, "COUNTERBORE-THRU(csnf)");
            this.dicKeyNameData.Add(11, "COUNTERBORE-THRU(csnm)");
            this.dicKeyNameData.Add(12, "COUNTERBORE-THRU(csal)");

            #endregion

            #region "穴"

            //穴でファイルから査定されるキー文字列
            this.dicKeyNameData.Add(13, "HOLE-BLIND");
            this.dicKeyNameData.Add(14, "HOLE-BLIND(csns)");
            this.dicKeyNameData.Add(15, "HOLE-THRU");
            this.dicKeyNameData.Add(16, "HOLE-THRU(csfs)");
            this.dicKeyNameData.Add(17, "HOLE-THRU(csns)");
            this.dicKeyNameData.Add(18, "HOLE-THRU(csnf)");

            #endregion

            #region "皿穴"

            //皿穴でファイルから査定されるキー文字列
            this.dicKeyNameData.Add(19, "COUNTERSINK-BLIND");
            this.dicKeyNameData.Add(20, "COUNTERSINK-BLIND(headclr)");
            this.dicKeyNameData.Add(21, "COUNTERSINK-THRU");
            this.dicKeyNameData.Add(22, "COUNTERSINK-THRU(csfs)");
            this.dicKeyNameData.Add(23, "COUNTERSINK-THRU(headclr)");
            this.dicKeyNameData.Add(24, "COUNTERSINK-THRU(hcfs)");

            #endregion

            #region "ネジ穴"

            //ネジ穴でファイルから査定されるキー文字列
            this.dicKeyNameData.Add(25, "TAP-BLIND");
            this.dicKeyNameData.Add(26, "TAP-BLIND(csns)");
            this.dicKeyNameData.Add(27, "TAP-BLIND(series)");
            this.dicKeyNameData.Add(28, "TAP-BLIND(ct)");
            this.dicKeyNameData.Add(29, "TAP-BLIND(ctcsns)");
            this.dicKeyNameData.Add(30, "TAP-THRU(tt)");
            this.dicKeyNameData.Add(31, "TAP-THRU(ttcsns)");
            this.dicKeyNameData.Add(32, "TAP-THRU(ttcsfs)");
            this.dicKeyNameData.Add(33, "TAP-THRU(ttcsnf)");
            this.dicKeyNameData.Add(34, "TAP-DRILLTHRU");
            this.dicKeyNameData.Add(35, "TAP-DRILLTHRU(csfs)");
            this.dicKeyNameData.Add(36, "TAP-DRILLTHRU(csns)");
            this.dicKeyNameData.Add(37, "TAP-DRILLTHRU(csnf)");
            this.dicKeyNameData.Add(38, "TAP-DRILLTHRU(ct)");
            this.dicKeyNameData.Add(39, "TAP-DRILLTHRU(cstt)");
            this.dicKeyNameData.Add(40, "TAP-DRILLTHRU(ctcsns)");
            // Index 41 is what GetKeyName2011 returns for SCREW_THREAD on THRU with Face only
            // (intOpts 1); the 2009 mapping gives 40 for that case.
            this.dicKeyNameData.Add(41, "TAP-DRILLTHRU(cttcsns)");
            this.dicKeyNameData.Add(42, "TAP-DRILLTHRU(ctcsfs)");
            this.dicKeyNameData.Add(43, "TAP-DRILLTHRU(ctcsnf)");

            #endregion

            #region "パイプネジ穴"

            //パイプネジ穴でファイルから査定されるキー文字列
            this.dicKeyNameData.Add(44, "PTAP-BLIND");
            // The PTAP keys sit one index higher than in CreateKeyDict2009 because of the inserted
            // TAP key.
            this.dicKeyNameData.Add(45, "PTAP-BLIND(csns)");
            this.dicKeyNameData.Add(46, "PTAP-THRU");
            this.dicKeyNameData.Add(47, "PTAP-THRU(csfs)");
            this.dicKeyNameData.Add(48, "PTAP-THRU(csns)");
            this.dicKeyNameData.Add(49, "PTAP-THRU(csnf)");

            #endregion

            #region "機械ねじのおねじ/めねじ"

            //機械ねじのおねじ/めねじ
            this.dicKeyNameData.Add(50, "MACHINE-THREADS-INTERNAL");
            // GetKeyName2011 never returns indices 50 to 53; these keys reach Calloutformat only
            // through lstKeyNames in FrmMain_Load.
            this.dicKeyNameData.Add(51, "MACHINE-THREADS-EXTERNAL");

            #endregion

            #region "管用平行ねじの雌ねじ/雄ねじ"

            //管用平行ねじの雌ねじ/雄ねじ
            this.dicKeyNameData.Add(52, "STRAIGHT-PIPE-TAPPED-THREAD-INTERNAL");
            this.dicKeyNameData.Add(53, "STRAIGHT-PIPE-TAPPED-THREAD-EXTERNAL");

            #endregion

            //正常終了
            return true;
        }

        /// <summary>
        /// SW2011用：穴定義リストでの名称からドキュメントオプションのキー文字列を切り出す
        /// </summary>
        /// <returns>キー文字列</returns>
        private String GetKeyName2011()
        {
            //固例の種別を表す配列添え字
            Int32 intIndex = 0;

            //空のオプション情報
            sctOptionInfo sctOpt;

            //各コンボボックスの選択状態を確認
            if (this.cmbHoleType.SelectedIndex.Equals(-1) ||
                this.cmbExtrusion.SelectedIndex.Equals(-1) ||
                this.cmbOption.SelectedIndex.Equals(-1))
            {
                // Same structure as GetKeyName2009, with two differences: AddCsink adds bit 8,
                // read by the COUNTERSINK branches, and the TAP and PTAP indices follow the
                // numbering of CreateKeyDict2011.
                return String.Empty;
            }

            //穴形状の値を格納
            enmHoleType iHole =
                (enmHoleType)((sctComboBoxItem)this.cmbHoleType.SelectedItem).Value;

            //貫通深さの値を格納
            enmExtrusionType iExtrusion =
                (enmExtrusionType)((sctComboBoxItem)this.cmbExtrusion.SelectedItem).Value;

            //オプションにオプション情報が設定されている場合は取得
            sctOpt = new sctOptionInfo();
            // Same plain-string fallback as in GetKeyName2009. With the 2012 tables no depth has
            // an empty list, so the fallback is reached only with the 2009 tables, which Year 19
            // uses.
            if (this.cmbOption.SelectedItem.GetType().Equals(typeof(sctComboBoxItem)))
            {
                sctOpt = ((sctComboBoxItem)this.cmbOption.SelectedItem).OptionInfo[0];
            }

            //穴径定義のオプションが有り無しをビットフラグ化
            //最下位ビットが上皿穴、２番目のビットがくびれ部皿穴、３番目のビットが下皿穴、４番目のビットが追加の皿穴
            Int32 intOpts = 0;
            if (sctOpt.FaceCsink) intOpts += 1;
            if (sctOpt.NeckCsink) intOpts += 2;
            if (sctOpt.BackCsink) intOpts += 4;
            // Example: 2012 COUNTERSINK THRU with Back and Add chosen gives 4 + 8 = 12, which maps
            // to index 24.
            if (sctOpt.AddCsink) intOpts += 8;

            //穴形状ごとに処理を分岐
            switch (iHole)
            {
                case enmHoleType.COUNTERBORE: //座ぐりのとき
                    //貫通深さごとに処理を分岐
                    switch (iExtrusion)
                    {
                        case enmExtrusionType.BLIND: //貫通深さで有底を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 1;
                                    break;
                                case 1:
                                    intIndex = 3;
                                    break;
                                case 2:
                                    intIndex = 2;
                                    break;
                                case 3:
                                    intIndex = 4;
                                    break;
                            }
                            break;

                        case enmExtrusionType.THRU: //貫通深さで貫通（通し）を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 5;
                                    break;
                                case 1:
                                    intIndex = 9;
                                    break;
                                case 2:
                                    intIndex = 7;
                                    break;
                                case 3:
                                    intIndex = 11;
                                    break;
                                case 4:
                                    intIndex = 6;
                                    break;
                                case 5:
                                    intIndex = 10;
                                    break;
                                case 6:
                                    intIndex = 8;
                                    break;
                                case 7:
                                    intIndex = 12;
                                    break;
                            }
                            break;
                    }
                    break;

                // Unlike GetKeyName2009, BLIND can reach index 20 through the Add entry, and THRU
                // covers all four Back/Add combinations.
                case enmHoleType.COUNTERSINK: //皿穴が選択された時
                    //貫通深さごとに処理を分岐
                    switch (iExtrusion)
                    {
                        case enmExtrusionType.BLIND: //貫通深さで有底を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 19;
                                    break;
                                case 8:
                                    intIndex = 20;
                                    break;
                            }
                            break;

                        case enmExtrusionType.THRU: //貫通深さで貫通（通し）を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 21;
                                    break;
                                case 4:
                                    intIndex = 22;
                                    break;
                                case 8:
                                    intIndex = 23;
                                    break;
                                case 12:
                                    intIndex = 24;
                                    break;

                            }
                            break;
                    }
                    break;

                case enmHoleType.HOLE: //穴が選択された時
                    //貫通深さごとに処理を分岐
                    switch (iExtrusion)
                    {
                        case enmExtrusionType.BLIND: //貫通深さで有底を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 13;
                                    break;
                                case 1:
                                    intIndex = 14;
                                    break;
                            }
                            break;

                        case enmExtrusionType.THRU: //貫通深さで貫通（通し）を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 15;
                                    break;
                                case 1:
                                    intIndex = 17;
                                    break;
                                case 4:
                                    intIndex = 16;
                                    break;
                                case 5:
                                    intIndex = 18;
                                    break;
                            }
                            break;

                    }
                    break;

                case enmHoleType.TAP: //ネジ穴が選択された時
                    //貫通深さで分岐
                    switch (iExtrusion)
                    {
                        case enmExtrusionType.BLIND: //貫通深さで有底を選択したとき
                            //オプションで分岐
                            switch (sctOpt.OptionType)
                            {
                                case enmOptionType.DRILL_DIAMETER: //下穴径の大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 28;
                                            break;
                                        case 1:
                                            intIndex = 29;
                                            break;
                                    }
                                    break;
                                case enmOptionType.SCREW_THREAD: //ねじの大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 28;
                                            break;
                                        case 1:
                                            intIndex = 29;
                                            break;
                                    }
                                    break;
                                case enmOptionType.DELETE_THREAD: //ねじの大きさ（ねじ山消去）を表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 25;
                                            break;
                                        case 1:
                                            intIndex = 26;
                                            break;
                                    }
                                    break;
                            }
                            break;

                        case enmExtrusionType.THRU: //貫通深さで貫通（通し）を選択したとき
                            //オプションで分岐
                            switch (sctOpt.OptionType)
                            {
                                case enmOptionType.DRILL_DIAMETER: //下穴径の大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 30;
                                            break;
                                        case 1:
                                            intIndex = 31;
                                            break;
                                        case 4:
                                            intIndex = 32;
                                            break;
                                        case 5:
                                            intIndex = 33;
                                            break;
                                    }
                                    break;
                                // SCREW_THREAD on THRU skips 40: intOpts 0, 1, 4 and 5 give 39,
                                // 41, 42 and 43.
                                case enmOptionType.SCREW_THREAD: //ねじの大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 39;
                                            break;
                                        case 1:
                                            intIndex = 41;
                                            break;
                                        case 4:
                                            intIndex = 42;
                                            break;
                                        case 5:
                                            intIndex = 43;
                                            break;
                                    }
                                    break;
                                case enmOptionType.DELETE_THREAD: //ねじの大きさ（ねじ山消去）を表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 30;
                                            break;
                                        case 1:
                                            intIndex = 31;
                                            break;
                                        case 4:
                                            intIndex = 32;
                                            break;
                                        case 5:
                                            intIndex = 33;
                                            break;
                                    }
                                    break;
                            }
                            break;

                        case enmExtrusionType.THRU_STOP: //通し（止まり穴補強付き）を選択したとき
                        case enmExtrusionType.NextSURFECE_BLIND: //次の面の深い皿穴付き（止まり穴補強付き）を選択したとき
                            switch (sctOpt.OptionType)
                            {
                                case enmOptionType.DRILL_DIAMETER: //下穴径の大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 34;
                                            break;
                                        case 1:
                                            intIndex = 36;
                                            break;
                                        case 4:
                                            intIndex = 35;
                                            break;
                                        case 5:
                                            intIndex = 37;
                                            break;
                                    }
                                    break;

                                // SCREW_THREAD on THRU_STOP and NextSURFECE_BLIND gives 38, 40, 42
                                // and 43; 41 is reached only from THRU.
                                case enmOptionType.SCREW_THREAD: //ねじの大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 38;
                                            break;
                                        case 1:
                                            intIndex = 40;
                                            break;
                                        case 4:
                                            intIndex = 42;
                                            break;
                                        case 5:
                                            intIndex = 43;
                                            break;
                                    }
                                    break;

                                case enmOptionType.DELETE_THREAD: //ねじの大きさ（ねじ山消去）を表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 34;
                                            break;
                                        case 1:
                                            intIndex = 36;
                                            break;
                                        case 4:
                                            intIndex = 35;
                                            break;
                                        case 5:
                                            intIndex = 37;
                                            break;
                                    }
                                    break;
                            }
                            break;

                        // Same indices as SCREW_THREAD on NextSURFACE below; OptionType is not
                        // consulted because this depth's table holds only SCREW_THREAD.
                        case enmExtrusionType.THRU_NextSURFACE: //通し（次の面の皿穴付き）を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 38;
                                    break;
                                case 1:
                                    intIndex = 40;
                                    break;
                                case 4:
                                    intIndex = 42;
                                    break;
                                case 5:
                                    intIndex = 43;
                                    break;
                            }
                            break;


                        // DRILL_DIAMETER and DELETE_THREAD share 30 to 33 here, as on THRU.
                        case enmExtrusionType.NextSURFACE: //次の面の深い皿穴付きを選択したとき
                            //オプションで分岐
                            switch (sctOpt.OptionType)
                            {
                                case enmOptionType.DRILL_DIAMETER: //下穴径の大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 30;
                                            break;
                                        case 1:
                                            intIndex = 31;
                                            break;
                                        case 4:
                                            intIndex = 32;
                                            break;
                                        case 5:
                                            intIndex = 33;
                                            break;
                                    }
                                    break;

                                case enmOptionType.SCREW_THREAD: //ねじの大きさを表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 38;
                                            break;
                                        case 1:
                                            intIndex = 40;
                                            break;
                                        case 4:
                                            intIndex = 42;
                                            break;
                                        case 5:
                                            intIndex = 43;
                                            break;
                                    }
                                    break;

                                case enmOptionType.DELETE_THREAD: //ねじの大きさ（ねじ山消去）を表示させる
                                    switch (intOpts)
                                    {
                                        case 0:
                                            intIndex = 30;
                                            break;
                                        case 1:
                                            intIndex = 31;
                                            break;
                                        case 4:
                                            intIndex = 32;
                                            break;
                                        case 5:
                                            intIndex = 33;
                                            break;
                                    }
                                    break;
                            }
                            break;

                    }
                    break;

                // PTAP indices are 44 to 49, one higher than in GetKeyName2009; THRU intOpts 0, 4,
                // 1, 5 map to 46, 47, 48, 49.
                case enmHoleType.PTAP: //パイプネジ穴が選択された時
                    //貫通深さで分岐
                    switch (iExtrusion)
                    {
                        case enmExtrusionType.BLIND: //貫通深さで有底を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 44;
                                    break;
                                case 1:
                                    intIndex = 45;
                                    break;
                            }
                            break;

                        case enmExtrusionType.THRU: //貫通深さで貫通（通し）を選択したとき
                            switch (intOpts)
                            {
                                case 0:
                                    intIndex = 46;
                                    break;
                                case 1:
                                    intIndex = 48;
                                    break;
                                case 4:
                                    intIndex = 47;
                                    break;
                                case 5:
                                    intIndex = 49;
                                    break;
                            }
                            break;
                    }
                    break;

                default:
                    break;
            }

            //ディクショナリに指定した添え字があるかどうかチェック
            if (this.dicKeyNameData.ContainsKey(intIndex))
            {
                //キーの名称を戻す
                return this.dicKeyNameData[intIndex];
            }

            // Empty when no branch matched. With the Year 19 pairing, a COUNTERSINK BLIND entry
            // has intOpts 0 and still resolves to 19.
            return String.Empty;
        }

        #endregion
    }
}
