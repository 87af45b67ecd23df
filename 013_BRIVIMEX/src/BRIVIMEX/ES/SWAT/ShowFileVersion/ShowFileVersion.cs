/*
 * Entry point that receives the running CAD application object at construction and, on Run, opens
 * FrmShowFileVersion as a modal dialog.
 */
using BRIVIMEX.ES.SWAT.ShowFileVersion.Properties;

namespace BRIVIMEX.ES.SWAT.ShowFileVersion
{
    /// <summary>
    /// ファイルバージョン表示処理クラス
    /// </summary>
    public class ShowFileVersion
    {

        // Enterprise PDM 識別子
        internal const string NAME_EnterprisePDM = "{DD2533E5-1513-40D8-82B4-927790D0A895}";

        SolidWorks.Interop.sldworks.SldWorks swApp;
        FrmShowFileVersion frmMain;

        /// <summary>
        /// パブリックコンストラクター
        /// </summary>
        public ShowFileVersion(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// パブリック処理（外部から実行される）
        /// </summary>
        /// <returns>フォーム処理が終了する場合はtrue</returns>
        public bool Run()
        {
            // A new form is built on every call, and Run blocks until the user closes it, then
            // returns true however it was closed.
            frmMain = new FrmShowFileVersion(swApp);
            frmMain.ShowDialog();
            return true;
        }
    }
}
