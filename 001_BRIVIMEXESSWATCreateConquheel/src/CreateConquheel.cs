/*
 * Runs the command: Run checks that the active document is a part, opens the property page and
 * returns at once. When the page closes, its ppClose event leads through ppf_Finished to
 * OnCommandFinished, which raises CommandFinished to the caller. APP_NAME is the title of this
 * command's messages, including the warnings ClassCalcInv shows.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.CreateConquheel
{
    public class CreateConquheel
    {

        /// <summary>
        /// SolidWorksApplication
        /// </summary>
        SldWorks swApp;

        /// <summary>
        /// Raised after the property page closes, telling subscribers the command has ended.
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// プロパティページインスタンス
        /// </summary>
        PropertyPageDialogCmd ppf;

        //-----------------------------------------//
        // イベント
        //-----------------------------------------//

        /// <summary>
        /// フォーム終了イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントを保持したオブジェクト</param>
        private void ccq_CommandFinished(object sender, System.EventArgs e)
        {
            OnCommandFinished(e);
        }

        /// <summary>
        /// コマンド終了イベントハンドラ
        /// </summary>
        /// <param name="e">終了イベント情報</param>
        protected void OnCommandFinished(System.EventArgs e)
        {
            // The null check skips raising the event when nobody has subscribed.
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }

        /// <summary>
        /// APP_NAME 
        /// </summary>
        public static string APP_NAME = Properties.Resources.APP_NAME;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CreateConquheel(SldWorks _swApp)
        {

            swApp = _swApp;
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
        }


        /// <summary>
        /// コマンド実行
        /// </summary>
        public bool Run()
        {

            if (!ChkSwEnv())
            {

                // Returning false means no page was shown, so CommandFinished is not raised for
                // this call.
                return false;
            }

            // A new page is created on each Run, and the handler is attached before Show so its
            // close reaches ppf_Finished.
            ppf = new PropertyPageDialogCmd(swApp);
            ppf.ppClose += new System.Action(ppf_Finished);
            ppf.Show();

            return true;

        }

        /// <summary>
        /// SolidWorks環境のチェック
        /// </summary>
        private bool ChkSwEnv()
        {
            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
            // ModelDoc2.GetType returns the SolidWorks document type as an int, not the .NET type;
            // any other document type, or no document, ends the command with an error.
            if (swModel == null || !swModel.GetType().Equals((int)swDocumentTypes_e.swDocPART))
            {
                Common.Message.ShowErrorMessage(APP_NAME, Common.Message.NOT_PART_DOCUMENT);
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロパティページ終了イベントハンドラ
        /// </summary>
        private void ppf_Finished()
        {
            OnCommandFinished(System.EventArgs.Empty);
        }
    }
}
