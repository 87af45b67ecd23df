/*
 * Runs the hole dimension text command by showing FrmMain as a modal dialog and relaying the
 * form's CommandFinished event to this object's own subscribers. Run creates the form and
 * subscribes before showing it; Dispose removes that subscription and drops the form reference.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.EditHoleDimText
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 穴寸法テキスト編集クラス
    /// </summary>
    public class EditHoleDimText:IDisposable
    {
        private SldWorks swApp;

        /// <summary>
        /// 機能メイン画面のインスタンス
        /// </summary>
        FrmMain frmMain;

        /// <summary>
        /// コマンド完了通知イベント
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp">SolidWorksインスタンス</param>
        public EditHoleDimText(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        public void Dispose()
        {
            // 自画面コントロールのイベントを切る
            if (frmMain != null)
            {
                // Removing with a new delegate instance works because delegates with the same
                // target and method compare equal.
                frmMain.CommandFinished -= new CommandFinishedEventHandler(ehdt_CommandFinished);
                frmMain = null;
            }
        }

        /// <summary>
        /// １コマンド完了イベント発火用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ehdt_CommandFinished(object sender, EventArgs e)
        {
            OnCommandFinished(e);
        }

        /// <summary>
        /// 完了通知イベント発火
        /// </summary>
        protected void OnCommandFinished(EventArgs e)
        {
            if (CommandFinished != null)
            {
                // Subscribers receive this object, not the form, as the sender.
                CommandFinished(this, e);
            }
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        public bool Run()
        {
            // 画面表示
            frmMain = new FrmMain(swApp);
            frmMain.CommandFinished += new CommandFinishedEventHandler(ehdt_CommandFinished);
            // ShowDialog blocks until the form closes, and Run then returns true in every case.
            frmMain.ShowDialog();

            return true;
        }
    }
}
