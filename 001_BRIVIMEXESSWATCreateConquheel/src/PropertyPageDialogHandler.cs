#region Using directives
using System;
using System.Collections.Generic;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
#endregion

namespace BRIVIMEX.ES.SWAT.CreateConquheel
{
    /// <summary>
    /// プロパティページイベントハンドラ
    /// </summary>
    public class PropertyPageDialogHandler : PropertyPageHandlerBase
    {
        #region public event
        /// <summary>
        /// Close文言発生
        /// </summary>
        public event Action ppClose;
        #endregion

        /// <summary>
        ///アクティベーション直後
        /// </summary>
        protected override void AfterActivationAbst()
        {
        }

        /// <summary>
        /// クローズイベント
        /// </summary>
        /// <param name="reason"></param>
        protected override void OnCloseAbst(swPropertyManagerPageCloseReasons_e reason)
        {
            // The event is raised only when someone has subscribed. The close reason is not passed
            // on, so OK and cancel look the same to listeners.
            if (ppClose != null)
            {
                ppClose();
            }
        }

        /// <summary>
        /// クローズ後実施メソッド
        /// </summary>
        protected override void AfterCloseAbst(List<PropertyPageForm> lstForms)
        {
            // The result of the lookup is not used; this call only reads the form list and changes
            // nothing.
            lstForms.GetFormByFormType(typeof(FrmCreateConquheel));
        }

        /// <summary>
        /// グループチェック変更
        /// </summary>
        /// <param name="resourceId"></param>
        /// <param name="status"></param>
        protected override void OnGroupCheckAbst(int resourceId, bool status)
        {
        }

        /// <summary>
        /// グループ展開変更時
        /// </summary>
        /// <param name="resourceId"></param>
        /// <param name="status"></param>
        protected override void OnGroupExpandAbst(int resourceId, bool status)
        {
        }

        /// <summary>
        /// ヘルプ要求がきた場合の処理
        /// </summary>
        protected override void OnHelpAbst()
        {
        }
    }
}
