using System;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.MaterialPropertyEdit
{
    /// <summary>
    /// コマンド終了通知デリゲート
    /// </summary>
    /// <param name="sender">イベント送信オブジェクト</param>
    /// <param name="e">イベント引数</param>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// マテリアル一括編集クラス
    /// </summary>
    public class MaterialPropertyEdit
    {
        /// <summary>
        /// メッセージのタイトル
        /// </summary>
        public const string APP_NAME = "SWAT";

        /// <summary>
        /// コマンド終了イベント
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        private SldWorks swApp;

        public MaterialPropertyEdit(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// メインフォームをモーダルで表示する
        /// </summary>
        public bool Run()
        {
            FrmMain frmMain = new FrmMain(swApp);
            frmMain.CommandFinished += new CommandFinishedEventHandler(this.frm_CommandFinished);
            frmMain.ShowDialog();
            return true;
        }

        private void frm_CommandFinished(object sender, EventArgs e)
        {
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }
    }
}
