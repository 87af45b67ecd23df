using System.Collections.Generic;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// The handler that PropertyPageCmdBase.Show hands to the host with the page; it passes the
    /// host's callbacks on to the command's own handler.
    /// </summary>
    public abstract class PropertyPageHandlerBase : IPropertyManagerPage2Handler9
    {
        /// <summary>The page this handler belongs to.</summary>
        public IPropertyManagerPage2 PropertyPage { get; set; }

        /// <summary>The forms shown on the page.</summary>
        public List<PropertyPageForm> LstForms { get; set; }

        protected abstract void AfterActivationAbst();
        protected abstract void OnCloseAbst(swPropertyManagerPageCloseReasons_e reason);
        protected abstract void AfterCloseAbst(List<PropertyPageForm> lstForms);
        protected abstract void OnGroupCheckAbst(int resourceId, bool status);
        protected abstract void OnGroupExpandAbst(int resourceId, bool status);
        protected abstract void OnHelpAbst();

        public void AfterActivation() { AfterActivationAbst(); }

        public void OnClose(int reason) { OnCloseAbst((swPropertyManagerPageCloseReasons_e)reason); }

        public void AfterClose() { AfterCloseAbst(LstForms); }

        // Group IDs are ResourceId + 1000 (see PropertyPageCmdBase.Show).
        public void OnGroupCheck(int id, bool status) { OnGroupCheckAbst(id - 1000, status); }

        public void OnGroupExpand(int id, bool status) { OnGroupExpandAbst(id - 1000, status); }

        public bool OnHelp()
        {
            OnHelpAbst();
            return true;
        }
    }
}
