/*
 * Hosts this borderless form inside a SolidWorks task pane. Show creates the pane view only once,
 * embeds the form's window handle in it and then shows the form. Closing the form deletes the view
 * and clears the field, so a later Show builds a new one.
 */
using System.Diagnostics;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.SketchFillet
{
    /// <summary>
    /// タスクパネル表示用フォーム
    /// </summary>
    public partial class TaskPanelForm : BaseForm
    {
        /// <summary>
        /// SolidWorksアプリケーション
        /// </summary>
        private SldWorks _swApp = SketchFillet.swApp;

        /// <summary>
        /// タスクパネル表示
        /// </summary>
        protected TaskpaneView _taskPanelObject = null;

        public TaskPanelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// カスタムタスクパネルの表示処理
        /// </summary>
        public void Show(string iconPath)
        {
            if (_taskPanelObject == null)
            {
                // Created from the icon path and the form's Text.
                _taskPanelObject = _swApp.CreateTaskpaneView2(iconPath, this.Text);

                // The handle is passed as a 32-bit or 64-bit integer to match the process width.
                if (Util.Is32Bit)
                {
                    _taskPanelObject.DisplayWindowFromHandle(this.Handle.ToInt32());
                }
                else
                {
                    _taskPanelObject.DisplayWindowFromHandlex64(this.Handle.ToInt64());
                }
                base.Show();
            }
            else
            {
                Debug.WriteLine("TaskPanelが多重にShow()されました。制御に抜けがある可能性があります。");
                // A repeated Show only re-displays the existing view.
                _taskPanelObject.ShowView();
            }
        }
        #region TaskPanelを閉じる処理

        /// <summary>
        /// フォームが閉じられた時に実行される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskPanelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the reference lets the next Show create a fresh view.
            _taskPanelObject.DeleteView();
            _taskPanelObject = null;
        }

        #endregion

    }
}
