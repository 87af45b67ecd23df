/*
 * Runs a command inside SolidWorks that is meant for drawings. Run first checks that the active
 * document is a drawing that has been saved. If it is, Run makes sure the command's INI settings
 * file exists, filling it with defaults only when it is new, and then opens the main form without
 * blocking. When the form raises CommandFinished, rm_CommandFinished passes it on through
 * OnCommandFinished to whoever subscribes to this class's own event. Dispose detaches that
 * handler. The static fields hold resource strings, many of them prefixed with the name of a
 * standard, for the form and other code to use.
 */
using System;
using System.IO;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    /// <summary>
    /// CreateHoleTableコマンドのコアプログラム
    /// </summary>
    public class CreateHoleTable : IDisposable
    {
        /// <summary>
        /// Commandフレームワークで使用するDllの名前
        /// </summary>
        public static string DLL_NAME = Properties.Resources.DLL_NAME;

        /// <summary>
        /// These are read from the resources once, when the type is initialized. They are public
        /// static and not readonly, so any code can reassign them.
        /// </summary>
        public static string DATUM1_LINK_NAME = Properties.Resources.DATUM1_LINK_NAME;
        public static string DATUM2_LINK_NAME = Properties.Resources.DATUM2_LINK_NAME;
        public static string STANDARD_LINK_NAME = Properties.Resources.STANDARD_LINK_NAME;
        public static string TYPE_LINK_NAME = Properties.Resources.TYPE_LINK_NAME;
        public static string SIZE_LINK_NAME = Properties.Resources.SIZE_LINK_NAME;
        public static string HOLE_DIAMETER_LINK_NAME = Properties.Resources.HOLE_DIAMETER_LINK_NAME;
        public static string BOTTOM_ANGLE_LINK_NAME = Properties.Resources.BOTTOM_ANGLE_LINK_NAME;
        public static string FIT_LINK_NAME = Properties.Resources.FIT_LINK_NAME;
        public static string END_CONDITION_LINK_NAME = Properties.Resources.END_CONDITION_LINK_NAME;
        public static string HOLE_DEPTH_LINK_NAME = Properties.Resources.HOLE_DEPTH_LINK_NAME;
        public static string THREAD_TYPE_LINK_NAME = Properties.Resources.THREAD_TYPE_LINK_NAME;
        public static string THREAD_DEPTH_LINK_NAME = Properties.Resources.THREAD_DEPTH_LINK_NAME;
        public static string COUNTERSINK_DIAMETER_LINK_NAME = Properties.Resources.COUNTERSINK_DIAMETER_LINK_NAME;
        public static string COUNTERSINK_ANGLE_LINK_NAME = Properties.Resources.COUNTERSINK_ANGLE_LINK_NAME;

        /// <summary>
        /// These names come from different resource keys than the matching *_LINK_NAME fields
        /// above.
        /// </summary>
        public static string HEAD_CLEARANCE_NAME = Properties.Resources.HEAD_CLEARANCE;
        public static string COUNTERSINK_DIAMETER_NAME = Properties.Resources.COUNTERSINK_DIAMETER;
        public static string COUNTERSINK_ANGLE_NAME = Properties.Resources.COUNTERSINK_ANGLE;

        /// <summary>
        /// These are the plain labels without a standard prefix. The four END_CND values from
        /// UP_TO_NEXT to OFFSET_FROM_SURFACE are also written into a new INI file by MakeIniFile.
        /// </summary>
        public static string TYP_TAPPED_HOLE = Properties.Resources.TYP_TAPPED_HOLE;
        public static string TYP_BOTTOMING_TAPPED = Properties.Resources.TYP_BOTTOMING_TAPPED;
        public static string TYP_STRAIGHT_PIPE_TAPPED = Properties.Resources.TYP_STRAIGHT_PIPE_TAPPED;
        public static string TYP_SCREW_CLEARANCES = Properties.Resources.TYP_SCREW_CLEARANCES;
        public static string TYP_TAP_DRILLS = Properties.Resources.TYP_TAP_DRILLS;
        public static string TYP_DRILL_SIZES = Properties.Resources.TYP_DRILL_SIZES;
        public static string FIT_CLOSE = Properties.Resources.FIT_CLOSE;
        public static string FIT_NORMAL = Properties.Resources.FIT_NORMAL;
        public static string FIT_LOOSE = Properties.Resources.FIT_LOOSE;
        public static string END_CND_BLIND = Properties.Resources.END_CND_BLIND;
        public static string END_CND_THROUGH_ALL = Properties.Resources.END_CND_THROUGH_ALL;
        public static string END_CND_UP_TO_NEXT = Properties.Resources.END_CND_UP_TO_NEXT;
        public static string END_CND_UP_TO_VERTEX = Properties.Resources.END_CND_UP_TO_VERTEX;
        public static string END_CND_UP_TO_SURFACE = Properties.Resources.END_CND_UP_TO_SURFACE;
        public static string END_CND_OFFSET_FROM_SURFACE = Properties.Resources.END_CND_OFFSET_FROM_SURFACE;
        public static string TYP_ALL_DRILL_SIZES = Properties.Resources.TYP_ALL_DRILL_SIZES;
        public static string TYP_PIPE_TAP_DRILLS = Properties.Resources.TYP_PIPE_TAP_DRILLS;
        public static string TYP_FRANCTIONAL_DRILL_SIZES = Properties.Resources.TYP_FRANCTIONAL_DRILL_SIZES;
        public static string TYP_NUMBER_DRILL_SIZES = Properties.Resources.TYP_NUMBER_DRILL_SIZES;
        public static string TYP_LETTER_DRILL_SIZES = Properties.Resources.TYP_LETTER_DRILL_SIZES;
        public static string TYP_HELICOIL_TAP_DRILLS = Properties.Resources.TYP_HELICOIL_TAP_DRILLS;
        public static string TYP_CROSS_CTSK_JIS_P4 = Properties.Resources.TYP_CROSS_CTSK_JIS_P4;
        public static string TYP_CROSS_CTSK_JIS_P2 = Properties.Resources.TYP_CROSS_CTSK_JIS_P2;
        public static string TYP_CTSK_ISO_7047 = Properties.Resources.TYP_CTSK_ISO_7047;
        public static string TYP_CTSK_ISO_10642 = Properties.Resources.TYP_CTSK_ISO_10642;
        public static string TYP_CTSK_ISO_7046 = Properties.Resources.TYP_CTSK_ISO_7046;
        public static string TYP_OVAL_HEAD = Properties.Resources.TYP_OVAL_HEAD;
        public static string TYP_FLAT_HEAD_100 = Properties.Resources.TYP_FLAT_HEAD_100;
        public static string TYP_FLAT_HEAD_82 = Properties.Resources.TYP_FLAT_HEAD_82;
        public static string TYP_SOCKET_SCREW = Properties.Resources.TYP_SOCKET_SCREW;
        public static string TAP_NAME = Properties.Resources.TAP_NAME;
        public static string HOLE_NAME = Properties.Resources.HOLE_NAME;
        public static string RENBAN = Properties.Resources.RENBAN;
        public static string COUNTERSINK_NAME = Properties.Resources.COUNTERSINK_NAME;

        /// <summary>
        /// Each value is a standard name, then " : ", then a resource label. For example, "JIS : "
        /// joined to TYP_TAPPED_HOLE. Because the text is built during type initialization, it
        /// reflects the resource culture in effect at that moment.
        /// </summary>
        public static string JIS_TAPPED_HOLE = "JIS : " + Properties.Resources.TYP_TAPPED_HOLE;
        public static string JIS_BOTTOMING_TAPPED = "JIS : " + Properties.Resources.TYP_BOTTOMING_TAPPED;
        public static string JIS_STRAIGHT_PIPE_TAPPED = "JIS : " + Properties.Resources.TYP_STRAIGHT_PIPE_TAPPED;

        public static string ISO_TAPPED_HOLE = "ISO : " + Properties.Resources.TYP_TAPPED_HOLE;
        public static string ISO_BOTTOMING_TAPPED = "ISO : " + Properties.Resources.TYP_BOTTOMING_TAPPED;
        public static string ISO_STRAIGHT_PIPE_TAPPED = "ISO : " + Properties.Resources.TYP_STRAIGHT_PIPE_TAPPED;

        public static string JIS_SCREW_CLEARANCES = "JIS : " + Properties.Resources.TYP_SCREW_CLEARANCES;
        public static string JIS_TAP_DRILLS = "JIS : " + Properties.Resources.TYP_TAP_DRILLS;
        public static string JIS_DRILL_SIZES = "JIS : " + Properties.Resources.TYP_DRILL_SIZES;

        public static string ISO_SCREW_CLEARANCES = "ISO : " + Properties.Resources.TYP_SCREW_CLEARANCES;
        public static string ISO_TAP_DRILLS = "ISO : " + Properties.Resources.TYP_TAP_DRILLS;
        public static string ISO_DRILL_SIZES = "ISO : " + Properties.Resources.TYP_DRILL_SIZES;

        /// <summary>
        /// The Ansi Inch group has more entries than the JIS or ISO groups, including the
        /// drill-size and helicoil variants.
        /// </summary>
        public static string AnsiInch_TAPPED_HOLE = "Ansi Inch : " + Properties.Resources.TYP_TAPPED_HOLE;
        public static string AnsiInch_BOTTOMING_TAPPED = "Ansi Inch : " + Properties.Resources.TYP_BOTTOMING_TAPPED;
        public static string AnsiInch_STRAIGHT_PIPE_TAPPED = "Ansi Inch : " + Properties.Resources.TYP_STRAIGHT_PIPE_TAPPED;
        public static string AnsiInch_SCREW_CLEARANCES = "Ansi Inch : " + Properties.Resources.TYP_SCREW_CLEARANCES;
        public static string AnsiInch_TAP_DRILLS = "Ansi Inch : " + Properties.Resources.TYP_TAP_DRILLS;
        public static string AnsiInch_ALL_DRILL = "Ansi Inch : " + Properties.Resources.TYP_ALL_DRILL_SIZES;
        public static string AnsiInch_PIPE_TAP = "Ansi Inch : " + Properties.Resources.TYP_PIPE_TAP_DRILLS;
        public static string AnsiInch_FRANCTIONAL_DRILL = "Ansi Inch : " + Properties.Resources.TYP_FRANCTIONAL_DRILL_SIZES;
        public static string AnsiInch_NUMBER_DRILL = "Ansi Inch : " + Properties.Resources.TYP_NUMBER_DRILL_SIZES;
        public static string AnsiInch_LETTER_DRILL = "Ansi Inch : " + Properties.Resources.TYP_LETTER_DRILL_SIZES;
        public static string AnsiInch_HELICOIL_TAP = "Ansi Inch : " + Properties.Resources.TYP_HELICOIL_TAP_DRILLS;

        /// <summary>
        /// These hold countersink labels per standard. JIS and ISO use different resource keys here
        /// instead of sharing one label.
        /// </summary>
        public static string JIS_CROSS_CTSK_P4 = "JIS : " + Properties.Resources.TYP_CROSS_CTSK_JIS_P4;
        public static string JIS_CROSS_CTSK_P2 = "JIS : " + Properties.Resources.TYP_CROSS_CTSK_JIS_P2;

        public static string ISO_CTSK_ISO_7047 = "ISO : " + Properties.Resources.TYP_CTSK_ISO_7047;
        public static string ISO_CTSK_ISO_10642 = "ISO : " + Properties.Resources.TYP_CTSK_ISO_10642;
        public static string ISO_CTSK_ISO_7046 = "ISO : " + Properties.Resources.TYP_CTSK_ISO_7046;

        public static string AnsiInch_OVAL_HEAD = "Ansi Inch : " + Properties.Resources.TYP_OVAL_HEAD;
        public static string AnsiInch_FLAT_HEAD_100 = "Ansi Inch : " + Properties.Resources.TYP_FLAT_HEAD_100;
        public static string AnsiInch_FLAT_HEAD_82 = "Ansi Inch : " + Properties.Resources.TYP_FLAT_HEAD_82;
        public static string AnsiInch_SOCKET_SCREW = "Ansi Inch : " + Properties.Resources.TYP_SOCKET_SCREW;

        /// <summary>
        /// MakeIniFile appends this file name to the command folder path.
        /// </summary>
        public const string APP_INI_NAME = "CreateHoleTable.ini";
        /// <summary>
        /// These strings match the text before " : " in the prefixed fields above.
        /// </summary>
        public const string STD_JIS      = "JIS";
        public const string STD_ISO      = "ISO";
        public const string STD_AnsiInch = "Ansi Inch";

        /// <summary>
        /// SWアプリクラスのインスタンス
        /// </summary>
        private SolidWorks.Interop.sldworks.SldWorks swApp = null;
        /// <summary>
        /// メインフォームのインスタンス
        /// </summary>
        private FrmMain frmMain = null;

        /// <summary>
        /// Commandが終了した際に発生するイベント
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// CreateHoleTableクラスのコンストラクタ
        /// </summary>
        /// <param name="_swApp"></param>
        public CreateHoleTable(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            // ChkSwEnv uses this application object, and Run passes it to FrmMain.
            swApp = _swApp;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Dispose()
        {
            // frmMain stays null if Run returned before creating the form. Dispose also sets it
            // back to null, so a second call does nothing.
            if (frmMain != null)
            {
                // Detaching the handler stops the form from raising this class's event. It also
                // drops the form's reference to this instance. The form itself is not closed here.
                frmMain.CommandFinished -= rm_CommandFinished;
                frmMain  = null;
            }
        }

        /// <summary>
        /// CreateHoleTableのフォームでCommandFinishedイベントが発生した際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rm_CommandFinished(object sender, EventArgs e)
        {
            // The event arguments pass through unchanged, but the sender becomes this instance
            // rather than the form.
            OnCommandFinished(e);
        }

        /// <summary>
        /// CommandFinishedイベント呼び出しを行うメソッド
        /// </summary>
        /// <param name="e"></param>
        protected void OnCommandFinished(EventArgs e)
        {
            // When nothing has subscribed, the event field is null, and invoking it would throw a
            // NullReferenceException.
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }

        /// <summary>
        /// Commandの処理を実行するメソッド
        /// </summary>
        /// <returns></returns>
        public bool Run()
        {
            if (!ChkSwEnv())
            {
                // The caller is told the command finished even though no form was opened. Handlers
                // receive null as the event arguments in this case.
                OnCommandFinished(null);
                return false;
            }

            // This runs before the form is created, so the INI file already exists when the form
            // is built.
            MakeIniFile();

            // メインフォームの生成及び表示
            frmMain = new FrmMain(swApp);
            // The handler is attached before Show, so a finish raised while the form is showing
            // still reaches the subscribers.
            frmMain.CommandFinished += rm_CommandFinished;
            // Show does not wait for the form to close, so Run returns true right away. The real
            // end of the command arrives later through CommandFinished.
            frmMain.Show();
            return true;
        }

        /// <summary>
        /// アクティブドキュメント確認メソッド
        /// </summary>
        /// <returns></returns>
        private bool ChkSwEnv()
        {
            // ActiveDoc is null when no document is open. The null test below covers that case.
            SolidWorks.Interop.sldworks.ModelDoc2 swModel = (SolidWorks.Interop.sldworks.ModelDoc2)swApp.ActiveDoc;

            // GetType here is the ModelDoc2 method that returns the document type as an int, not
            // Object.GetType. Because the || short-circuits, a null model never reaches that call.
            if ((swModel == null) || (!swModel.GetType().Equals((int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocDRAWING)))
            {
                Message.ShowErrorMessage(DLL_NAME, Message.NOT_DRAW_DOCUMENT);
                return false;
            }
            else if (swModel.GetPathName() == "")
            {
                // A document that has never been saved has an empty path, so the command stops
                // here with its own message.
                Message.ShowErrorMessage(DLL_NAME, Properties.Resources.MSG_030);
                return false;
            }
            return true;
        }

        /// <summary>
        /// コマンドアドインのINIファイルを確認し、無ければ作成する
        /// </summary>
        private void MakeIniFile() 
        {         
            // The path is the folder returned by CreateCommandFolder, then a backslash, then the
            // INI file name.
            string strINI = new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.CreateHoleTable) + "\\" + APP_INI_NAME;

            // Defaults are written only when the file is missing. An existing file is never
            // overwritten, and keys missing from an existing file are not added.
            if (!File.Exists(strINI))
            {
                // File.Create opens the new empty file and holds a handle to it. Closing it here
                // releases the handle before the INI writes below.
                using (FileStream fs = File.Create(strINI)) 
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }

                // NOTE_SETTING gets the header letters T, H and S for taps, holes and
                // countersinks, plus DigitNum set to 2.
                Utility.SetIniFileString("NOTE_SETTING", "HeaderTap", "T", strINI);
                Utility.SetIniFileString("NOTE_SETTING", "HeaderHole", "H", strINI);
                Utility.SetIniFileString("NOTE_SETTING", "HeaderCounterSink", "S", strINI);
                Utility.SetIniFileString("NOTE_SETTING", "DigitNum", "2", strINI);
                // Cond0 and Cond1 are fixed text. Cond2 to Cond5 take the resource labels, in the
                // same order as the END_CND fields from UP_TO_NEXT to OFFSET_FROM_SURFACE.
                Utility.SetIniFileString("END_CONDITION", "Cond0", "NO-THRU", strINI);
                Utility.SetIniFileString("END_CONDITION", "Cond1", "THRU", strINI);
                Utility.SetIniFileString("END_CONDITION", "Cond2", END_CND_UP_TO_NEXT, strINI);
                Utility.SetIniFileString("END_CONDITION", "Cond3", END_CND_UP_TO_VERTEX, strINI);
                Utility.SetIniFileString("END_CONDITION", "Cond4", END_CND_UP_TO_SURFACE, strINI);
                Utility.SetIniFileString("END_CONDITION", "Cond5", END_CND_OFFSET_FROM_SURFACE, strINI);
            }
        }

    }
}
