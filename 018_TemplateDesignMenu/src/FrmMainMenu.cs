/*
 * Main menu form: on load it checks that the system INI file exists and names both definition file
 * paths, and closes itself if not. Each menu button opens a child form and passes it the
 * SolidWorks application, while the admin and user menus also receive the INI settings read at
 * load. The main menu hides while a child is open and reappears from that child's FormClosed
 * handler. Closing the menu clears the shared Cls_Execution.isExec flag.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TemplateDesign.Common;
using TemplateDesign.Menu.Properties;
using TemplateDesign.SetModelId;

namespace TemplateDesign.Menu
{
    public partial class FrmMainMenu : Form
    {
        /// <summary>
        /// SolidWorks application handed in by the caller and passed on to every child form.
        /// </summary>
        private SldWorks swApp;
        private Cls_Sw clsSW;
        /// <summary>
        /// Filled by func_ReadIniFile during Load, before the admin or user menu can receive it.
        /// </summary>
        private Cls_IniInfo clsIniInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp"></param>
        public FrmMainMenu(SldWorks _swApp)
        {
            clsSW = new Cls_Sw();

            // Fields are assigned before InitializeComponent, so they are ready before any Load or
            // Click handler runs.
            swApp = _swApp;
            clsIniInfo = new Cls_IniInfo();

            InitializeComponent();
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMainMenu_Load(object sender, EventArgs e)
        {
            // システム設定ファイルチェック
            if (!this.func_CheckIniFile())
            {
                // Closing inside Load still raises FormClosing, so the isExec flag is reset even
                // when the check fails.
                this.Close();
                return;
            }
        }

        /// <summary>
        /// システム設定ファイルチェック
        /// </summary>
        /// <returns></returns>
        private bool func_CheckIniFile()
        {
            // Stays false on every early return, so any failed check makes Load close the form.
            var blnRes = false;

            if (!Cls_Utility.func_ExistFile(Cls_IniInfo.D_INIFILE_PATH))
            {
                // The message includes the expected path so the user can see where the file was
                // looked for.
                MessageBox.Show(Resources.MSG_001 + "\n" + Cls_IniInfo.D_INIFILE_PATH, Resources.DLL_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return blnRes;
            }

            // INIファイルを読み込む
            clsIniInfo.func_ReadIniFile();

            // Both definition paths must be set before the INI settings count as usable; each
            // missing key gets its own error naming the section and key.
            if (string.IsNullOrEmpty(clsIniInfo._SizeDefFilePath))
            {
                MessageBox.Show(Resources.MSG_002 + "\n" + Resources.MSG_003 + "SIZE DEFINITION" + "\n" + Resources.MSG_004 + "SizeDefFilePath", Resources.DLL_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return blnRes;
            }

            if (string.IsNullOrEmpty(clsIniInfo._PropertyDefFilePath))
            {
                MessageBox.Show(Resources.MSG_002 + "\n" + Resources.MSG_003 + "PROPERTY DEFINITION" + "\n" + Resources.MSG_004 + "PropertyDefFilePath", Resources.DLL_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return blnRes;
            }

            blnRes = true;

            return blnRes;
        }

        /// <summary>
        /// モデルID設定ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SetModelId_Click(object sender, EventArgs e)
        {
            var blnRes = false;

            // The model ID dialog is refused when no SolidWorks document is open.
            blnRes = clsSW.isOpenedDocuments();
            if (!blnRes)
            {
                Cls_Message.ShowErrorMessage(Resources.DLL_NAME, Resources.MSG_009);
                return;
            }

            var frmSetModelId = new FrmSetModelId(swApp);
            // The handler removes itself when it runs, so each dialog object keeps no
            // subscription.
            frmSetModelId.FormClosed += setModelIdDlg_FormClosed;

            // Hidden before ShowDialog, because ShowDialog blocks until the dialog closes.
            this.Visible = false;
            frmSetModelId.ShowDialog();
        }

        /// <summary>
        /// モデルID設定フォーム 閉じた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setModelIdDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            ((FrmSetModelId)sender).FormClosed -= setModelIdDlg_FormClosed;

            this.Visible = true;
        }

        /// <summary>
        /// 管理者メニューボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AdminMenu_Click(object sender, EventArgs e)
        {
            var frmAdminMenu = new FrmAdminMenu(swApp, clsIniInfo);
            frmAdminMenu.FormClosed += adminMenuDlg_FormClosed;

            this.Visible = false;
            // Opened modeless with Show, unlike the other two menus, so this handler returns at
            // once while the main menu stays hidden until FormClosed fires.
            frmAdminMenu.Show();
        }

        /// <summary>
        /// 管理者メニューフォーム 閉じた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void adminMenuDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            ((FrmAdminMenu)sender).FormClosed -= adminMenuDlg_FormClosed;

            this.Visible = true;
        }

        /// <summary>
        /// 一般ユーザメニューボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_UserMenu_Click(object sender, EventArgs e)
        {
            var blnRes = false;

            blnRes = clsSW.isOpenedDocuments();
            if (!blnRes)
            {
                Cls_Message.ShowErrorMessage(Resources.DLL_NAME, Resources.MSG_009);
                return;
            }

            //開いているファイル数を取得する
            List<string> lstOpenedFiles = this.func_GetOpenedDocuments();

            // 開いているファイルが複数の場合
            if (lstOpenedFiles.Count > 1)
            {
                Cls_Message.ShowErrorMessage(Resources.FRM_USER_MENU, Resources.MSG_011);
                return;
            }

            // GetPathName returns an empty string for a document that has never been saved, so the
            // active document must already be saved to a file.
            if (string.IsNullOrEmpty(((ModelDoc2)swApp.ActiveDoc).GetPathName()))
            {
                Cls_Message.ShowErrorMessage(Resources.FRM_USER_MENU, Resources.MSG_010);
                return;
            }

            var frmUserMenu = new FrmUserMenu(swApp, clsIniInfo);
            frmUserMenu.FormClosed += usermenuDlg_FormClosed;

            this.Visible = false;
            frmUserMenu.ShowDialog();
        }

        /// <summary>
        /// 一般ユーザメニューフォーム 閉じた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void usermenuDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            ((FrmUserMenu)sender).FormClosed -= usermenuDlg_FormClosed;

            this.Visible = true;
        }

        /// <summary>
        /// 終了ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 閉じた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMainMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 処理中フラグ初期化
            Cls_Execution.isExec = false;
        }

        /// <summary>
        /// 開いているファイルを取得する
        /// </summary>
        /// <returns>開いているファイル</returns>
        public List<string> func_GetOpenedDocuments()
        {
            var lstOpenedFiles = new List<string>();

            // Skips GetDocuments and returns an empty list when SolidWorks has no documents
            // loaded.
            if (swApp.GetDocumentCount() > 0)
            {
                // GetDocuments returns a plain object, which func_ObjectToArray turns into a
                // ModelDoc2 array before the loop.
                foreach (ModelDoc2 doc in (ModelDoc2[])Cls_Utility.func_ObjectToArray<ModelDoc2>(swApp.GetDocuments()))
                {
                    if (doc.Visible)
                    {
                        lstOpenedFiles.Add(doc.GetPathName());
                    }
                }
            }

            return lstOpenedFiles;
        }
    }
}
