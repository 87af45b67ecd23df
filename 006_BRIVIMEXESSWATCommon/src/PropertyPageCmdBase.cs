/*
 * Builds and shows a SolidWorks PropertyManager page whose contents are Windows Forms supplied by
 * a subclass. Show asks the subclass for a title, an event handler and a list of forms, then
 * rejects the list if two forms share a resource id. It then wraps each form in a group box
 * holding a window-from-handle control and displays the page. The handler receives the page and
 * the form list before display, and the first form in resource-id order also receives the page and
 * the key set through UiInstanceKey.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// プロパティページクラスの基底クラス
    /// </summary>
    public abstract class PropertyPageCmdBase
    {
        /// <summary>
        /// Can only be set, through UiInstanceKey, and is passed on to the first form alone, so it
        /// must be assigned before Show is called.
        /// </summary>
        private AppFolder.enmMenuItems _uiInstanceKey;

        public AppFolder.enmMenuItems UiInstanceKey
        {
            set { _uiInstanceKey = value; }
        }

        /// <summary>
        /// Propertyページのタイトルを取得
        /// </summary>
        /// <returns>Propertyページのタイトル</returns>
        protected abstract string GetTitle();

        /// <summary>
        /// Eventハンドラ
        /// </summary>
        /// <returns>Eventハンドラ</returns>
        protected abstract PropertyPageHandlerBase CreateHandler();

        /// <summary>
        /// Propertyページのフォーム（コントロール）を生成する
        /// </summary>
        protected abstract void CreateForms(ref List<PropertyPageForm> lstForms);

        /// <summary>
        /// コマンド処理を呼び出します。
        /// </summary>
        public void Show()
        {
            int errorCode = (int)swPropertyManagerPageStatus_e.swPropertyManagerPageStatus_Okay;    // ダイアログボックス生成時のエラーコードを保存
            int options = (int)swPropertyManagerPageOptions_e.swPropertyManagerOptions_LockedPage;

            // The handler is created before the page because CreatePropertyManagerPage takes it as
            // the page's event handler.
            PropertyPageHandlerBase handler = CreateHandler();

            try
            {
                IPropertyManagerPage2 page = (IPropertyManagerPage2)SwUtility.SldApp.CreatePropertyManagerPage(this.GetTitle(), options, handler, ref errorCode);
                // Assigned before the null and status checks, so the handler can receive null when
                // page creation fails.
                handler.PropertyPage = page;

                // On either failure Show returns without raising an error or showing anything.
                if (page == null)
                    return;
                if (errorCode != (int)swPropertyManagerPageStatus_e.swPropertyManagerPageStatus_Okay)
                    return;

                // グリッド用データ作成
                List<PropertyPageForm> lstForms = new List<PropertyPageForm>();
                CreateForms(ref lstForms);

                // IDの重複チェック
                HashSet<int> hashId = new HashSet<int>();
                // A duplicate id throws into the empty catch below, so Show ends without
                // displaying the page and the caller sees no error.
                foreach (var form in lstForms)
                {
                    if (hashId.Contains(form.ResourceId))
                    {
                        throw new Exception("Dupe resource id.(" + form.Name + ")");
                    }
                    hashId.Add(form.ResourceId);
                }

                handler.LstForms = lstForms;

                // グリッドの定義をチェックボックス設定（CheckBox)
                int iId = 2000;
                // Forms are laid out in ascending ResourceId order. Control ids start at 2000 and
                // rise by one per form, while each group id is ResourceId plus 1000. Worked
                // example: ids 7 and 3 give form 3 group 1003 with control 2000 and no checkbox,
                // then form 7 group 1007 with control 2001 and a checkbox.
                foreach (var form in lstForms.OrderBy(row => row.ResourceId))
                {
                    IPropertyManagerPageGroup group;
                    // iId is still 2000 only for the first form, so only that form receives the
                    // instance key and the page reference.
                    if (iId == 2000)
                    {
                        // リボンボタン用にオープン状態に固定する
                        group = (IPropertyManagerPageGroup)page.AddGroupBox(form.ResourceId + 1000, form.Text, (int)swAddGroupBoxOptions_e.swGroupBoxOptions_Visible |
                                                                                       (int)swAddGroupBoxOptions_e.swGroupBoxOptions_Expanded);
                        form.UiInstanceKey = this._uiInstanceKey;
                        form.PropertyPage = page;
                    }
                    else
                    {
                        group = (IPropertyManagerPageGroup)page.AddGroupBox(form.ResourceId + 1000, form.Text, (int)swAddGroupBoxOptions_e.swGroupBoxOptions_Visible |
                                                                                       (int)swAddGroupBoxOptions_e.swGroupBoxOptions_Expanded |
                                                                                       (int)swAddGroupBoxOptions_e.swGroupBoxOptions_Checkbox);
                    }

                    IPropertyManagerPageWindowFromHandle windowFromHandle = (IPropertyManagerPageWindowFromHandle)group.AddControl(iId, ((short)(swPropertyManagerPageControlType_e.swControlType_WindowFromHandle)),
                                                                                                                                  form.Text, ((short)(swPropertyManagerPageControlLeftAlign_e.swControlAlign_LeftEdge)),
                                                                                                                                  (int)swAddControlOptions_e.swControlOptions_Visible | (int)swAddControlOptions_e.swControlOptions_Enabled, form.Text);

                    // The form must stop being top-level before it can be hosted as a child
                    // window. Showing it here creates its window before the control is bound to
                    // it, and the control's height is then copied from the form.
                    form.TopLevel = false;
                    form.Show();
                    windowFromHandle.Height = form.Height;

                    Extensions.AddHandler(windowFromHandle, form);
                    iId++;
                }

                // ダイアログボックスを表示
                page.Show();
            }
            catch (Exception)
            {
            }
        }
    }
}
