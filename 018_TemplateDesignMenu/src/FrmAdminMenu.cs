/*
 * Shows an admin menu whose buttons open modal dialogs to create/edit or delete size-definition
 * and property-definition files. Each button handler builds its dialog and passes on the shared
 * settings object; the two create/edit dialogs also get the SolidWorks application reference. The
 * handler then subscribes to the dialog's FormClosed event, hides the menu and shows the dialog
 * modally. When the dialog closes, the matching handler unsubscribes itself and shows the menu
 * again, so the menu and a dialog are never visible together.
 */
using TemplateDesign.Common;
using TemplateDesign.PropertyDefinition;
using TemplateDesign.SizeDefinition;

namespace TemplateDesign.Menu
{
    /// <summary>
    /// 管理者メニューフォーム
    /// </summary>
    public partial class FrmAdminMenu : System.Windows.Forms.Form
    {
        #region 参照化

        /// <summary>
        /// SolidWorks application reference, handed on only to the two create/edit dialogs.
        /// </summary>
        private readonly SolidWorks.Interop.sldworks.SldWorks swApp;

        /// <summary>
        /// Settings object handed on to all four dialogs.
        /// </summary>
        private readonly Cls_IniInfo clsIniInfo;

        #endregion

        /// <summary>
        /// 管理者メニューフォームコンストラクタ
        /// </summary>
        public FrmAdminMenu(SolidWorks.Interop.sldworks.SldWorks _swApp,Cls_IniInfo _clsIniInfo)
        {
            // Both references are stored before InitializeComponent, and being readonly they stay
            // fixed for the life of the form.
            this.swApp = _swApp;
            this.clsIniInfo = _clsIniInfo;

            // Builds the buttons and group boxes and wires their Click handlers and the Load
            // handler.
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load by the designer; the body is empty, so nothing extra runs when the menu
        /// loads.
        /// </summary>
        private void FrmAdminMenu_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 作成/編集ボタン（寸法定義）クリック時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント対象</param>
        private void btn_CreateSizeDef_Click(object sender, System.EventArgs e)
        {
            //寸法定義作成/編集ダイアログを生成
            FrmCreateSizeDefinition frmCreateSizeDefinition = new FrmCreateSizeDefinition(swApp, clsIniInfo);
            // Subscribed before the menu is hidden because ShowDialog blocks until the dialog
            // closes. Without this handler nothing would make the menu visible again.
            frmCreateSizeDefinition.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmCreateSizeDefinition_FormClosed);

            //メニューを非表示
            Visible = false;

            //ダイアログを表示
            frmCreateSizeDefinition.ShowDialog();
        }

        /// <summary>
        /// 作成/編集ダイアログ（寸法定義）を閉じる時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント対象</param>
        private void frmCreateSizeDefinition_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            //イベントを消去する
            ((FrmCreateSizeDefinition)sender).FormClosed -= new System.Windows.Forms.FormClosedEventHandler(frmCreateSizeDefinition_FormClosed);
            // A new delegate for the same method and target compares equal, so -= removes the one
            // added at subscription. The menu then reappears.
            Visible = true;
        }

        /// <summary>
        /// 削除ボタン（寸法定義）クリック時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント対象</param>
        private void btn_DeleteSizeDef_Click(object sender, System.EventArgs e)
        {
            //削除ダイアログを生成
            System.Windows.Forms.Form form = new FrmDeleteSizeDefinition(clsIniInfo);
            // The variable is typed as Form, but the closed handler casts sender back to
            // FrmDeleteSizeDefinition. The cast holds because only this dialog subscribes that
            // handler.
            form.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmDeleteSizeDefinition_FormClosed);

            //メニューを非表示
            Visible = false;

            //ダイアログを表示
            form.ShowDialog();
        }

        /// <summary>
        /// 削除ダイアログ（寸法定義）を閉じる時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント対象</param>
        private void frmDeleteSizeDefinition_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            //イベントを消去する
            ((FrmDeleteSizeDefinition)sender).FormClosed -= new System.Windows.Forms.FormClosedEventHandler(frmDeleteSizeDefinition_FormClosed);
            // Unsubscribes the handler, then shows the menu again once the size-definition delete
            // dialog has closed.
            Visible = true;
        }

        /// <summary>
        /// 作成/編集ボタン（プロパティ定義）クリック時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント対象</param>
        private void btn_CreatePropertyDef_Click(object sender, System.EventArgs e)
        {
            //プロパティ定義作成/編集ダイアログを生成
            FrmCreatePropertyDefinition frmCreatePropertyDefinition = new FrmCreatePropertyDefinition(swApp, clsIniInfo);
            // Same pattern as the size-definition create/edit button: subscribe, hide the menu,
            // then block in ShowDialog.
            frmCreatePropertyDefinition.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmCreatePropertyDefinition_FormClosed);

            //メニューを非表示
            Visible = false;

            //ダイアログを表示
            frmCreatePropertyDefinition.ShowDialog();
        }

        /// <summary>
        /// 作成/編集ダイアログ（プロパティ定義）を閉じる時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント対象</param>
        private void frmCreatePropertyDefinition_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            //イベントを消去する
            ((FrmCreatePropertyDefinition)sender).FormClosed -= new System.Windows.Forms.FormClosedEventHandler(frmCreatePropertyDefinition_FormClosed);
            // Unsubscribes the handler, then shows the menu again once the property-definition
            // create/edit dialog has closed.
            Visible = true;
        }

        /// <summary>
        /// 削除ボタン（プロパティ定義）クリック時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント対象</param>
        private void btn_DeletePropertyDef_Click(object sender, System.EventArgs e)
        {
            //削除ダイアログを生成
            System.Windows.Forms.Form form = new FrmDeletePropertyDefinition(clsIniInfo);
            // The sender cast in frmDeletePropertyDefinition_FormClosed relies on this
            // subscription being the only one for that handler.
            form.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmDeletePropertyDefinition_FormClosed);

            //メニューを非表示
            Visible = false;

            //ダイアログを表示
            form.ShowDialog();
        }

        /// <summary>
        /// 削除ダイアログ（プロパティ定義）を閉じる時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント対象</param>
        private void frmDeletePropertyDefinition_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            //イベントを消去する
            ((FrmDeletePropertyDefinition)sender).FormClosed -= new System.Windows.Forms.FormClosedEventHandler(frmDeletePropertyDefinition_FormClosed);
            // Unsubscribes the handler, then shows the menu again once the property-definition
            // delete dialog has closed.
            Visible = true;
        }

        /// <summary>
        /// 「閉じる」ボタンクリック時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント対象</param>
        private void btn_Back_Click(object sender, System.EventArgs e)
        {
            // Closes only the menu form; no dialog is open at this point because each one is
            // modal.
            Close();
        }
    }
}
