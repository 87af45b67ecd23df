using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.SketchFillet.Properties;

namespace BRIVIMEX.ES.SWAT.SketchFillet {
    public partial class CreateSketchFillet {
        /// <summary>
        /// Works on the document whose sketch is being edited: its selections drive the panel,
        /// and the panel closes with the document.
        /// </summary>
        public CreateSketchFillet(SldWorks _swApp, ModelDoc2 _swModel) {
            swApp = _swApp;
            swModel = _swModel;
            if (swModel.GetType() == (int)swDocumentTypes_e.swDocPART) {
                swPart = (PartDoc)swModel;
                swPart.NewSelectionNotify += new DPartDocEvents_NewSelectionNotifyEventHandler(swPart_NewSelectionNotify);
                swPart.DestroyNotify += new DPartDocEvents_DestroyNotifyEventHandler(swPart_DestroyNotify);
            } else {
                swAssem = (AssemblyDoc)swModel;
                swAssem.NewSelectionNotify += new DAssemblyDocEvents_NewSelectionNotifyEventHandler(swAssem_NewSelectionNotify);
                swAssem.DestroyNotify += new DAssemblyDocEvents_DestroyNotifyEventHandler(swAssem_DestroyNotify);
            }
            TANTEN_SELECT_ORDER_WARNING = Resources.TANTEN_SELECT_ORDER_WARNING1;
            InitializeComponent();
        }

        /// <summary>
        /// Stops listening to the document and tells the command that the panel has closed.
        /// </summary>
        private void CreateSketchFillet_FormClosed(object sender, FormClosedEventArgs e) {
            if (swPart != null) {
                swPart.NewSelectionNotify -= new DPartDocEvents_NewSelectionNotifyEventHandler(swPart_NewSelectionNotify);
                swPart.DestroyNotify -= new DPartDocEvents_DestroyNotifyEventHandler(swPart_DestroyNotify);
            }
            if (swAssem != null) {
                swAssem.NewSelectionNotify -= new DAssemblyDocEvents_NewSelectionNotifyEventHandler(swAssem_NewSelectionNotify);
                swAssem.DestroyNotify -= new DAssemblyDocEvents_DestroyNotifyEventHandler(swAssem_DestroyNotify);
            }
            OnCommandFinished(EventArgs.Empty);
        }
    }
}
