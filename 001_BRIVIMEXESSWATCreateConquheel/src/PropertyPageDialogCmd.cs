/*
 * Builds a property page command. It sets the page title from CreateConquheel.APP_NAME, adds one
 * FrmCreateConquheel form with resource id 1, and creates a PropertyPageDialogHandler. When that
 * handler signals a close, this class stops listening to it and raises its own ppClose event.
 */
#region Using directives
using System;
using System.Collections.Generic;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
#endregion

namespace BRIVIMEX.ES.SWAT.CreateConquheel
{
    class PropertyPageDialogCmd : PropertyPageCmdBase
    {
        #region private field
        /// <summary>
        /// Kept so CreateForms can pass the application object to the form.
        /// </summary>
        SldWorks swApp = null;
        /// <summary>
        /// Kept in a field so pp_Close can unsubscribe from the same handler later.
        /// </summary>
        PropertyPageDialogHandler ppHandler = null;
        #endregion

        #region public event
        /// <summary>
        /// Close文言発生)
        /// </summary>
        public event Action ppClose;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp"></param>
        public PropertyPageDialogCmd(SldWorks _swApp)
        {
            swApp = _swApp;

            //起動時の共通アイコンセット
            UiInstanceKey = AppFolder.enmMenuItems.CreateConquheel;
        }
        /// <summary>
        /// ページのタイトルを設定するのに呼ばれる
        /// </summary>
        /// <returns></returns>
        protected override string GetTitle()
        {
            //プロパティページのタイトルです。
            return CreateConquheel.APP_NAME;
        }

        /// <summary>
        /// アクションハンドラの指定
        /// </summary>
        /// <returns></returns>
        protected override PropertyPageHandlerBase CreateHandler()
        {
            ppHandler = new PropertyPageDialogHandler();
            ppHandler.ppClose += pp_Close;
            return ppHandler;
        }

        /// <summary>
        /// ユーザインタフェース(フォーム)を追加する。
        /// </summary>
        /// <param name="lstForms"></param>
        protected override void CreateForms(ref List<PropertyPageForm> lstForms)
        {
            lstForms.Add(new FrmCreateConquheel(swApp) { ResourceId = 1 });
        }

        #region handle event of propertypageDialoghandler

        /// <summary>
        /// Close文言発生時
        /// </summary>
        private void pp_Close()
        {
            // Detaching first means a repeated close from this handler does not forward the
            // notification twice.
            ppHandler.ppClose -= new Action(pp_Close);
            // Raised without a null check, so a subscriber must be attached before the page
            // closes.
            ppClose();
        }
        #endregion
    }
}
