/*
 * Per-document SolidWorks event listeners that the add-in attaches to parts, assemblies and
 * drawings. The part and assembly handlers share two flags on the add-in object. A feature-edit
 * notification sets FeatureEditFlg, the next regeneration sets RegenFlg, and the one after that
 * clears both, so exactly the two regenerations following an edit see the edit flag. The drawing
 * handler reacts to an added view when automatic labelling is on: it finds the sheet's last view
 * and, if the detail or section label editor accepts that view, runs the edit half a second later
 * on a timer. On destruction, each handler unsubscribes itself and asks the add-in to drop it.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT
{
    class EventHandl
    {
        public EventHandl()
            : base()
        {
        }
    }

    /// <summary>
    /// Base for the per-type handlers. It keeps the document, the add-in and the add-in's SldWorks
    /// object; its own attach and detach do nothing and return true.
    /// </summary>
    public class DocumentEventHandler
    {
        protected SldWorks SwApp;
        protected ModelDoc2 document;
        protected SwAddin userAddin;
        protected System.Collections.Hashtable openModelViews;

        public DocumentEventHandler(ModelDoc2 modDoc, SwAddin addin)
        {
            document = modDoc;
            userAddin = addin;
            // Reads SwApp from the add-in, so addin must be non-null and already hold its
            // application object.
            SwApp = userAddin.SwApp;
            openModelViews = new System.Collections.Hashtable();
        }

        public virtual bool AttachEventHandlers()
        {
            return true;
        }

        public virtual bool DetachEventHandlers()
        {
            return true;
        }
    }

    public class PartEventHandler : DocumentEventHandler
    {
        private PartDoc doc;
        public PartEventHandler(ModelDoc2 modDoc, SwAddin addin)
            : base(modDoc, addin)
        {
            // The cast throws InvalidCastException if modDoc is not a part document, so the add-in
            // must choose the handler class by document type.
            doc = (PartDoc)document;
        }

        public override bool AttachEventHandlers()
        {
            // Each subscription here has a matching removal in DetachEventHandlers. Adding one
            // without the other would leave a delegate on the document after detach.
            doc.RegenNotify += new DPartDocEvents_RegenNotifyEventHandler(OnRegenNotify);
            doc.FeatureEditPreNotify += new DPartDocEvents_FeatureEditPreNotifyEventHandler(OnFeatureEditPreNotify);
            doc.DestroyNotify += new DPartDocEvents_DestroyNotifyEventHandler(OnDestroy);
            doc.NewSelectionNotify += new DPartDocEvents_NewSelectionNotifyEventHandler(OnNewSelection);
            return true;
        }

        public override bool DetachEventHandlers()
        {
            // Removing with a new delegate works because delegates for the same method on the same
            // instance compare equal.
            doc.RegenNotify -= new DPartDocEvents_RegenNotifyEventHandler(OnRegenNotify);
            doc.FeatureEditPreNotify -= new DPartDocEvents_FeatureEditPreNotifyEventHandler(OnFeatureEditPreNotify);
            doc.DestroyNotify -= new DPartDocEvents_DestroyNotifyEventHandler(OnDestroy);
            doc.NewSelectionNotify -= new DPartDocEvents_NewSelectionNotifyEventHandler(OnNewSelection);
            // Lets the add-in forget this handler. It runs on every detach, including the one
            // started by OnDestroy.
            userAddin.DetachModelEventHandler(document);
            return true;
        }

        #region ドキュメント ハンドラ

        /// <summary>
        /// Trace: an edit pre-notify sets FeatureEditFlg. The first regeneration sees RegenFlg
        /// false and sets it; the second sees both true and clears both. A regeneration with no
        /// pending edit only clears RegenFlg.
        /// </summary>
        private int OnRegenNotify()
        {
            if (this.userAddin.FeatureEditFlg)
            {
                if (this.userAddin.RegenFlg)
                {
                    this.userAddin.FeatureEditFlg = false;
                    this.userAddin.RegenFlg = false;
                }
                else
                {
                    this.userAddin.RegenFlg = true;
                }
            }
            else
            {
                this.userAddin.RegenFlg = false;
            }

            return 0;
        }

        private int OnFeatureEditPreNotify(object EditFeature)
        {
            this.userAddin.FeatureEditFlg = true;
            Feature feat = (Feature)EditFeature;
            return 0;
        }

        /// <summary>
        /// Removes this document's subscriptions while DestroyNotify is being raised, so none
        /// remain once the document is gone.
        /// </summary>
        public int OnDestroy()
        {
            // ドキュメントイベントの登録を解除
            // このドキュメント及びすべてのビューの登録を解除するためにヘルパ関数を呼び出す
            DetachEventHandlers();
            return 0;
        }

        public int OnNewSelection()
        {
            return 0;
        }
        #endregion ----- ドキュメント ハンドラ -----
    }

    public class AssemblyEventHandler : DocumentEventHandler
    {
        private AssemblyDoc doc;
        public AssemblyEventHandler(ModelDoc2 modDoc, SwAddin addin)
            : base(modDoc, addin)
        {
            // Same pattern as the part handler, using assembly events. Its OnRegenNotify changes
            // the same add-in flags, so part and assembly edits share one state.
            doc = (AssemblyDoc)document;
        }

        public override bool AttachEventHandlers()
        {
            doc.RegenNotify += new DAssemblyDocEvents_RegenNotifyEventHandler(OnRegenNotify);
            doc.FeatureEditPreNotify += new DAssemblyDocEvents_FeatureEditPreNotifyEventHandler(OnFeatureEditPreNotify);
            doc.DestroyNotify += new DAssemblyDocEvents_DestroyNotifyEventHandler(OnDestroy);
            doc.NewSelectionNotify += new DAssemblyDocEvents_NewSelectionNotifyEventHandler(OnNewSelection);
            return true;
        }

        public override bool DetachEventHandlers()
        {
            doc.RegenNotify -= new DAssemblyDocEvents_RegenNotifyEventHandler(OnRegenNotify);
            doc.FeatureEditPreNotify -= new DAssemblyDocEvents_FeatureEditPreNotifyEventHandler(OnFeatureEditPreNotify);
            doc.DestroyNotify -= new DAssemblyDocEvents_DestroyNotifyEventHandler(OnDestroy);
            doc.NewSelectionNotify -= new DAssemblyDocEvents_NewSelectionNotifyEventHandler(OnNewSelection);
            userAddin.DetachModelEventHandler(document);
            return true;
        }

        #region ドキュメント ハンドラ

        /// <summary>
        /// Same two-regeneration cycle as the part handler's OnRegenNotify.
        /// </summary>
        private int OnRegenNotify()
        {
            if (this.userAddin.FeatureEditFlg)
            {
                if (this.userAddin.RegenFlg)
                {
                    this.userAddin.FeatureEditFlg = false;
                    this.userAddin.RegenFlg = false;
                }
                else
                {
                    this.userAddin.RegenFlg = true;
                }
            }
            else
            {
                this.userAddin.RegenFlg = false;
            }

            return 0;
        }

        private int OnFeatureEditPreNotify(object EditFeature)
        {
            this.userAddin.FeatureEditFlg = true;
            Feature feat = (Feature)EditFeature;
            return 0;
        }

        public int OnDestroy()
        {
            // ドキュメントイベントの登録を解除
            // このドキュメント及びすべてのビューの登録を解除するためにヘルパ関数を呼び出す
            DetachEventHandlers();
            return 0;
        }

        public int OnNewSelection()
        {
            return 0;
        }
        #endregion ----- ドキュメント ハンドラ -----
    }

    /// <summary>
    /// Drawings listen only for destruction and added items; no regeneration or edit flags are
    /// touched here.
    /// </summary>
    public class DrawingEventHandler : DocumentEventHandler
    {
        private DrawingDoc doc;

        public DrawingEventHandler(ModelDoc2 modDoc, SwAddin addin)
            : base(modDoc, addin)
        {
            doc = (DrawingDoc)document;
        }

        public override bool AttachEventHandlers()
        {
            doc.DestroyNotify += new DDrawingDocEvents_DestroyNotifyEventHandler(OnDestroy);
            doc.AddItemNotify += new DDrawingDocEvents_AddItemNotifyEventHandler(OnAddItemNotify);
            return true;
        }

        public override bool DetachEventHandlers()
        {
            doc.DestroyNotify -= new DDrawingDocEvents_DestroyNotifyEventHandler(OnDestroy);
            doc.AddItemNotify -= new DDrawingDocEvents_AddItemNotifyEventHandler(OnAddItemNotify);
            userAddin.DetachModelEventHandler(document);
            return true;
        }

        public int OnDestroy()
        {
            this.DetachEventHandlers();
            return 0;
        }

        public int OnAddItemNotify(int EntityType, string itemName)
        {
            // With automatic labelling off, every added item is ignored.
            if (!this.userAddin.LabelInfo.IsAuto)
            {
                return 1;
            }

            //ビュー追加時のみ処理
            if (EntityType == (Int32)swNotifyEntityType_e.swNotifyView)
            {
                //シートの中にあるビューを確認
                SolidWorks.Interop.sldworks.View v = (SolidWorks.Interop.sldworks.View)doc.GetFirstView();

                // Walks the view list to its end so that LastView holds the final view, which this
                // code treats as the one just added.
                SolidWorks.Interop.sldworks.View LastView = null;
                while (v != null)
                {
                    LastView = v;
                    v = (SolidWorks.Interop.sldworks.View)v.GetNextView();
                }

                // v is always null after the loop, so only LastView decides. It is null when
                // GetFirstView returns null, and then nothing runs.
                if (v == null && LastView != null)
                {
                    //このシートでのビュー一括編集が設定されているか
                    BulkEditLabel.EditLabel edit_D = new BulkEditLabel.EditLabel(
                        swDrawingViewTypes_e.swDrawingDetailView,
                        userAddin.LabelInfo.GetLabelInfo(swDrawingViewTypes_e.swDrawingDetailView));
                    BulkEditLabel.EditLabel edit_S = new BulkEditLabel.EditLabel(
                        swDrawingViewTypes_e.swDrawingSectionView,
                        userAddin.LabelInfo.GetLabelInfo(swDrawingViewTypes_e.swDrawingSectionView));

                    BulkEditLabel.EditLabel edit;
                    // The detail editor is tried before the section editor, and the first one that
                    // returns true is used. If neither accepts the view, nothing is scheduled.
                    if (edit_D.EditView(LastView))
                    {
                        edit = edit_D;
                    }
                    else if (edit_S.EditView(LastView))
                    {
                        edit = edit_S;
                    }
                    else
                    {
                        return 1;
                    }
                    FireEditLabel(LastView, edit);
                }
            }
            return 1;
        }

        /// <summary>
        /// Runs the label edit once on a thread-pool thread 500 ms later; a period of -1 means no
        /// repeat. This lets the add-item notification return first, and the finally block disposes
        /// the timer even if Edit throws.
        /// </summary>
        private void FireEditLabel(SolidWorks.Interop.sldworks.View swView, BulkEditLabel.EditLabel edit)
        {
            // Declared and set to null first so the lambda can capture the variable and reach the
            // timer assigned to it.
            System.Threading.Timer m_timer = null;
            m_timer
                = new System.Threading.Timer(o =>
                    {
                        try
                        {
                            edit.Edit(swView);
                        }
                        finally
                        {
                            m_timer.Dispose();
                        }
                    }, null, 500, -1);
        }
    }
}
