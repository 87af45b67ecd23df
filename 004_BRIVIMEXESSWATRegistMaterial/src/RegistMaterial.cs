/*
 * Opens the material registration main form as a modal dialog for a SolidWorks application object.
 * It forwards the form's command-finished notifications to its own subscribers. Call Run after
 * construction, and call Dispose to detach from the form.
 */
using System;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using PRO = BRIVIMEX.ES.SWAT.RegistMaterial.Properties;

namespace BRIVIMEX.ES.SWAT.RegistMaterial
{
    /// <summary>
    /// コマンド終了通知デリゲート
    /// </summary>
    /// <param name="sender">イベント送信オブジェクト</param>
    /// <param name="e">イベント引数</param>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 材料登録クラス
    /// </summary>
    public class RegistMaterial : IDisposable
    {
        #region プロパティ

        public event CommandFinishedEventHandler CommandFinished;
        private SolidWorks.Interop.sldworks.SldWorks swApp = null;
        private FrmMain frmMain = null;

        #endregion

        #region コンストラクタ・デストラクタ

        public RegistMaterial(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            // Used only to construct FrmMain in Run.
            swApp = _swApp;
        }

        public void Dispose()
        {
            if (frmMain != null)
            {
                // A new delegate for the same target and method compares equal, so this removes
                // the subscription added in Run. The form itself is not disposed here.
                frmMain.CommandFinished -= new CommandFinishedEventHandler(this.rm_CommandFinished);
                frmMain = null;
            }
        }

        /// <summary>
        /// formのコマンド終了イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void rm_CommandFinished(object sender, EventArgs e)
        {
            // Re-raises the event with this object as sender, so subscribers see RegistMaterial
            // instead of the form.
            this.OnCommandFinished(e);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 親ウィンドウへコマンド終了を通知する
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected void OnCommandFinished(EventArgs e)
        {
            if (this.CommandFinished != null) { this.CommandFinished(this, e); }
        }

        #endregion

        #region 処理メソッド

        /// <summary>
        /// メインフォーム起動 
        /// </summary>
        public bool Run()
        {

            // 材料登録メインフォーム取得
            this.frmMain = new FrmMain(this.swApp);
            // Subscribed before ShowDialog so that notifications raised while the modal form is
            // open are forwarded.
            this.frmMain.CommandFinished += new CommandFinishedEventHandler(this.rm_CommandFinished);

            this.frmMain.ShowDialog();

            // ShowDialog blocks until the form closes, and true is returned however it closed.
            return true;
        }

        #endregion
    }
}
