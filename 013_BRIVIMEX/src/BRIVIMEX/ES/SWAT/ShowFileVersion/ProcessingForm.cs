/*
 * Shows a topmost marquee progress window on a separate background thread so the caller can keep
 * working while it is displayed. Start launches a lowest-priority thread that runs ShowDialog,
 * then polls until the window handle exists or that thread ends. SetMessage, SetVisible and Finish
 * all go through Invoke, so their work runs on the dialog thread. Hiding moves the window
 * off-screen instead of changing Visible, and visiblePos, recorded on Load unless set beforehand,
 * is where SetVisible(true) puts it back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.ShowFileVersion
{
    /// <summary>
    /// 処理中画面クラス
    /// </summary>
    public class ProcessingForm : Form
    {
        /// <summary>処理中画面を表示するスレッド</summary>
        protected Thread processingThread;
        /// <summary>表示状態での座標</summary>
        protected Point visiblePos;

        private IContainer components;
        private Label lblInfo;
        private ProgressBar pbMain;
        
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ProcessingForm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// イベント(画面ロード)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessingForm_Load(object sender, EventArgs e)
        {
                       
            //位置が指定されていない場合は現在の座標を表示状態の座標とする。
            if (visiblePos.IsEmpty)
            {
                // Point is a struct, so visiblePos is Empty (0,0) until a subclass sets it; a
                // preset position of exactly (0,0) also counts as Empty and is replaced by
                // wherever CenterScreen placed the window.
                visiblePos.X = this.Left;
                visiblePos.Y = this.Top;
            }
        }

        
        /// <summary>
        /// public:処理中画面表示
        /// </summary>
        public void Start()
        {
            processingThread = new Thread(new ThreadStart(ShowForm));
            // As a background thread it does not keep the process alive if the window is still
            // open when all foreground threads end.
            processingThread.IsBackground = true;
            processingThread.Priority = ThreadPriority.Lowest;
            processingThread.Start();

            // This wait lasts until the new thread has created the window handle, which SetMessage,
            // SetVisible and Finish need for Invoke, or until that thread has ended (as
            // ProgressDialog.Close waits).
            do
            {
                // The loop sleeps before its first check, so Start always takes at least 100 ms.
                Thread.Sleep(100);
            } while (!IsHandleCreated && processingThread.IsAlive);
            
            // Only the reference is dropped; the thread keeps running the dialog, and later calls
            // reach the form through its handle.
            processingThread = null;
        }

        /// <summary>
        /// public:メッセージをラベルに表示
        /// </summary>
        /// <param name="value"></param>
        public void SetMessage(string value)
        {
            this.Invoke(new Action<string>(SetMessageInvoke), value);
        }

        /// <summary>
        /// public:画面表示のみ
        /// </summary>
        /// <param name="value"></param>
        public void SetVisible(bool value)
        {
            this.Invoke(new Action<bool>(SetVisibleInvoke), value);
        }

        /// <summary>
        /// public:画面を閉じる
        /// </summary>
        public void Finish()
        {
            // Closing on the dialog thread makes ShowDialog return, which ends ShowForm and with
            // it the thread.
            this.Invoke(new MethodInvoker(Close));
        }
        
        /// <summary>
        /// private:画面を表示させる
        /// </summary>
        private void ShowForm()
        {
            ShowDialog();
        }

        /// <summary>
        /// private:メッセージ表示関数
        /// </summary>
        /// <param name="value">表示メッセージ</param>
        private void SetMessageInvoke(string value)
        {
            lblInfo.Text = value;
        }

        /// <summary>
        /// private:非表示を操作するときは、座標を画面外に移動して認識できなくする
        /// </summary>
        /// <param name="value"></param>
        private void SetVisibleInvoke(bool value)
        {
            if (value)
            {
                Left = visiblePos.X;
                Top = visiblePos.Y;
            }
            else
            {
                // With a 300 by 110 window this sets Left to -300 and Top to -110, placing the
                // whole window above and to the left of the screen origin.
                Left = -Width;
                Top = -Height;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.pbMain = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(270, 27);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Processing";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInfo.UseWaitCursor = true;
            // 
            // pbMain
            // 
            this.pbMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbMain.Location = new System.Drawing.Point(12, 39);
            this.pbMain.MarqueeAnimationSpeed = 20;
            this.pbMain.Name = "pbMain";
            this.pbMain.Size = new System.Drawing.Size(270, 23);
            this.pbMain.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbMain.TabIndex = 1;
            this.pbMain.UseWaitCursor = true;
            // 
            // ProcessingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 74);
            this.ControlBox = false;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pbMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessingForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.Load += new System.EventHandler(this.ProcessingForm_Load);
            this.ResumeLayout(false);

        }
    }
}
