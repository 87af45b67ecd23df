/*
 * Shows a modal progress form on its own thread so the calling thread can keep working, and lets
 * the caller update the form's text and close it. Show stores the owner and message and starts
 * Run. Run builds the form, centers it on the owner, and blocks in ShowDialog against a hidden
 * topmost form until Close marshals the form's Close onto that thread. frmProc is shared between
 * the threads, and the update methods do nothing while it is null.
 */
using System.Windows.Forms;
using System.Threading;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 프로그래스 다이얼로그 클래스
    /// </summary>
    public class ProgressDialog
    {
        private Thread thread;
        private frm_Processing frmProc;
        private Form frm_owner;
        private string mainMsg;

        /// <summary>
        /// 다이얼로그를 표시합니다.
        /// </summary>
        /// <param name="owner">부모 폼</param>
        /// <param name="msg">표시할 메시지</param>
        public void Show(Form owner, string msg)
        {
            frm_owner = owner;
            mainMsg = msg;
            thread = new Thread(new ThreadStart(Run));
            // As a foreground thread it keeps the process alive while the dialog is open, so each
            // Show needs a matching Close.
            thread.IsBackground = false;
            thread.Start();
        }

        private void Run()
        {
            frmProc = new frm_Processing(mainMsg, this);
            Form frm_top;
            if (frm_owner != null)
            {
                frmProc.StartPosition = FormStartPosition.Manual;
                frmProc.Left = frm_owner.Left + (frm_owner.Width - frmProc.Width) / 2;
                frmProc.Top = frm_owner.Top + (frm_owner.Height - frmProc.Height) / 2;
                frmProc.ClientSize = frmProc.Size;
            }
            else
            {
                frmProc.StartPosition = FormStartPosition.CenterScreen;
            }
            frm_top = new Form();
            frm_top.TopMost = true;
            // ShowDialog runs this thread's message loop until Close; the forms are disposed and
            // frmProc is cleared only after that.
            frmProc.ShowDialog(frm_top);
            frmProc.Dispose();
            frmProc = null;
            frm_top.Dispose();
            frm_top = null;
        }

        /// <summary>
        /// 다이얼로그를 닫습니다.
        /// </summary>
        public void Close()
        {
            // Waits until a Run() that has just started has shown the dialog, so that a Close
            // right after Show is not lost.
            while (thread != null && thread.IsAlive && (frmProc == null || !frmProc.IsHandleCreated)) Thread.Sleep(10);
            if (frmProc != null)
            {
                frmProc.Invoke(new MethodInvoker(frmProc.Close));
            }
        }

        delegate void func_SetCountDelegate(int max, int min, string msg);
        /// <summary>
        /// 카운트 다이얼로그 표시
        /// </summary>
        /// <param name="max">합계값</param>
        /// <param name="min">현재값(0시작)</param>
        /// <param name="msg">표시메시지</param>
        public void func_SetCount(int max, int min, string msg)
        {
            if (frmProc != null)
            {
                if (frmProc.InvokeRequired)
                {
                    // A call from another thread re-enters on the dialog thread with min increased
                    // by 1, so a worker passing 0 of 10 shows "0001 / 0010  msg". A call already
                    // on the dialog thread shows min as given.
                    frmProc.Invoke(new func_SetCountDelegate(func_SetCount), new object[] { max, min + 1, msg });
                    return;
                }
                frmProc._lbl_count = min.ToString("0000") + " / " + max.ToString("0000") + "  " + msg;

                frmProc.Refresh();
            }
        }

        delegate void func_SetMessageDelegate(string msg);
        /// <summary>
        /// 일반 메시지 표시
        /// </summary>
        public void func_SetMessage(string msg)
        {
            if (frmProc != null)
            {
                if (frmProc.InvokeRequired)
                {
                    frmProc.Invoke(new func_SetMessageDelegate(func_SetMessage), new object[] { msg });
                    return;
                }
                frmProc._lbl_count = msg;

                frmProc.Refresh();
            }
        }
    }
}
