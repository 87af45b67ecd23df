using SolidWorks.Interop.sldworks;

namespace TemplateDesign.SWAddin
{
    public partial class SwAddin
    {
        /// <summary>
        /// ドキュメントイベントの登録と解除（部品、アセンブリ、図面）
        /// </summary>
        public partial class ModelEventsHandler
        {
            private void AttachPartDocEvents()
            {
                sldPart.ChangeCustomPropertyNotify += new DPartDocEvents_ChangeCustomPropertyNotifyEventHandler(ModelDoc_ChangeCustomPropertyNotify);
                sldPart.DestroyNotify += new DPartDocEvents_DestroyNotifyEventHandler(ModelDoc_DestroyNotify);
            }

            private void DetachPartDocEvents()
            {
                sldPart.ChangeCustomPropertyNotify -= new DPartDocEvents_ChangeCustomPropertyNotifyEventHandler(ModelDoc_ChangeCustomPropertyNotify);
                sldPart.DestroyNotify -= new DPartDocEvents_DestroyNotifyEventHandler(ModelDoc_DestroyNotify);
            }

            private void AttachAssemblyDocEvents()
            {
                sldAsm.ChangeCustomPropertyNotify += new DAssemblyDocEvents_ChangeCustomPropertyNotifyEventHandler(ModelDoc_ChangeCustomPropertyNotify);
                sldAsm.DestroyNotify += new DAssemblyDocEvents_DestroyNotifyEventHandler(ModelDoc_DestroyNotify);
            }

            private void DetachAssemblyDocEvents()
            {
                sldAsm.ChangeCustomPropertyNotify -= new DAssemblyDocEvents_ChangeCustomPropertyNotifyEventHandler(ModelDoc_ChangeCustomPropertyNotify);
                sldAsm.DestroyNotify -= new DAssemblyDocEvents_DestroyNotifyEventHandler(ModelDoc_DestroyNotify);
            }

            private void AttachDrawingDocEvents()
            {
                sldDraw.ChangeCustomPropertyNotify += new DDrawingDocEvents_ChangeCustomPropertyNotifyEventHandler(ModelDoc_ChangeCustomPropertyNotify);
                sldDraw.DestroyNotify += new DDrawingDocEvents_DestroyNotifyEventHandler(ModelDoc_DestroyNotify);
            }

            private void DetachDrawingDocEvents()
            {
                sldDraw.ChangeCustomPropertyNotify -= new DDrawingDocEvents_ChangeCustomPropertyNotifyEventHandler(ModelDoc_ChangeCustomPropertyNotify);
                sldDraw.DestroyNotify -= new DDrawingDocEvents_DestroyNotifyEventHandler(ModelDoc_DestroyNotify);
            }
        }
    }
}
