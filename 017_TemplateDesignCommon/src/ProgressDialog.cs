/*
 * Shows a progress form modally on its own foreground thread so the caller's thread keeps running,
 * and lets the caller update its text and close it from any thread. Show stores the owner and
 * message and starts Run, which builds and positions the form and then blocks in ShowDialog until
 * Close marshals a close onto that thread. The update methods re-invoke themselves on the dialog
 * thread when called from elsewhere, and do nothing while no form exists.
 */
using System;
using System.Windows.Forms;
using System.Threading;


namespace TemplateDesign.Common
{
    public class ProgressDialog
    {
        #region Members
        // プログレス・ダイアログ処理用のスレッド
        private Thread thread;

        // 処理中のプログレス・ダイアログ。
        private FrmProcessing frmProc;

        // 親となるフォーム。
        private Form frm_owner;

        private string mainMsg;
        #endregion



        #region Public Method
        public void Show(Form owner, String msg)
        {
            frm_owner = owner;
            mainMsg = msg;

            // ---------------------------------------
            // プログレス・ダイアログを開く（別スレッドで開く）
            // ---------------------------------------
            thread = new Thread(new ThreadStart(this.Run));
            // As a foreground thread it keeps the process alive until the dialog is closed.
            thread.IsBackground = false;
            thread.Start();
        }
        #endregion


        #region Private Method (Thread)

        /// <summary>
        /// プログレス・ダイアログの実行。（新規スレッドで処理）
        /// </summary>
        private void Run()
        {
            // プログレス・ダイアログのインスタンス作成。
            frmProc = new FrmProcessing(mainMsg);
            if (frm_owner != null)
            {
                frmProc.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                // Centres the dialog on the owner, e.g. owner Left 100 and Width 800 with a
                // 300-wide dialog gives Left 100 + 250 = 350.
                frmProc.Left = frm_owner.Left + ((frm_owner.Width - frmProc.Width) / 2);
                frmProc.Top = frm_owner.Top + ((frm_owner.Height - frmProc.Height) / 2);
                // The client area is set to the outer size read earlier, so the window grows by
                // its border and title bar.
                frmProc.ClientSize = frmProc.Size;
            }
            else
            {
                frmProc.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            }

            // フォーカスを移動させない为にメイン画面とは別スレッドで処理させる为の手筈。
            Form dummyForm = new Form();
            dummyForm.TopMost = true;
            // Blocks this thread until the form is closed, with the topmost dummy form as its
            // owner.
            frmProc.ShowDialog((IWin32Window)dummyForm);
            frmProc.Dispose();
            // Setting the field to null makes the update methods and Close skip the disposed form.
            frmProc = null;
            dummyForm.Dispose();
            dummyForm = null;
        }


        /// <summary>
        /// プログレス・ダイアログを閉じる。
        /// </summary>
        public void Close()
        {
            // Waits until the dialog thread has shown frmProc, so that a Close right after Show
            // is not lost.
            while (thread != null && thread.IsAlive && (frmProc == null || !frmProc.IsHandleCreated)) System.Threading.Thread.Sleep(10);
            // If the thread ended before the form existed, frmProc is null and nothing is closed.
            if (frmProc != null)
            {
                // プログレス・ダイアログが正常に閉じなかったのを防ぐ为に
                // 100ms間処理を待つ。
                System.Threading.Thread.Sleep(100);
                // Close is called from the caller's thread, so the close is marshalled to the
                // dialog's thread through Invoke.
                frmProc.Invoke(new MethodInvoker(frmProc.Close));
            }
        }

        /// <summary>
        ///　進行状態が変わった時の処理
        /// </summary>
        public void func_SetCount(int max, int min, string msg)
        {
            
            if (frmProc != null)
            {
                // Off the dialog thread, Invoke reruns this same method there, where this branch
                // is false.
                if (frmProc.InvokeRequired)
                {
                    frmProc.Invoke(
                    new func_SetCountDelegate(this.func_SetCount), new object[] { max, min, msg });
                    return;
                }
                // min is shown as the current count, e.g. max 25, min 3, msg "x" gives "0003 /
                // 0025  x".
                frmProc._lbl_count = min.ToString("0000") + " / " + max.ToString("0000") + "  " + msg;
                frmProc.Refresh();
            }
        }

        public void func_SetMessage(string msg)
        {
           
            if (frmProc != null)
            {
                if (frmProc.InvokeRequired)
                {
                    frmProc.Invoke(
                        new func_SetMessageDelegate(func_SetMessage), new object[] { msg });
                    return;
                }
                // Replaces the whole label text, without any counter.
                frmProc._lbl_count =msg;
                frmProc.Refresh();
            }
        }

        /// <summary>
        /// delegateによる呼び出し。（func_SetCount)
        /// </summary>
        private delegate void func_SetCountDelegate(int max, int min,string msg);
        /// <summary>
        /// Matches func_SetMessage's signature so it can be passed to Invoke.
        /// </summary>
        private delegate void func_SetMessageDelegate(string msg);
        #endregion
    }
}
