// Stand-in for the CAD host's documents (not the host's code): selection, deletion, notes,
// sketch points and manipulators of a document.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public partial class ModelDoc2
    {
        private ModelViewManager modelViewManager;

        public ModelViewManager ModelViewManager { get { return modelViewManager ?? (modelViewManager = new ModelViewManager()); } }

        /// <summary>Deletes what is selected: annotations and sketch points.</summary>
        public void EditDelete()
        {
            foreach (object item in SelectionManager.Items.Select(i => i.Target))
            {
                if (item is Annotation) Data.Annotations.Remove(((Annotation)item).Data);
                else if (item is SketchPoint) ((SketchPoint)item).Owner.Model.Items.Remove(((SketchPoint)item).Item);
            }
            SelectionManager.Items.Clear();
        }

        /// <summary>A note at the origin of the active view (of a drawing) or of the model.</summary>
        public Note InsertNote(string text)
        {
            var data = NewAnnotation("Note", this is DrawingDoc ? ((DrawingDoc)this).ActiveViewName : "");
            data.Text = text ?? "";
            return (Note)AnnotationOf(data).GetSpecificAnnotation();
        }

        internal AnnotationData NewAnnotation(string kind, string view)
        {
            int n = 1;
            while (Data.Annotations.Any(a => a.Name == "DetailItem" + n)) n++;
            var data = new AnnotationData { Kind = kind, Name = "DetailItem" + n, View = view };
            Data.Annotations.Add(data);
            return data;
        }

        internal Annotation AnnotationOf(AnnotationData data)
        {
            return Wrap(data, () => new Annotation(this, data));
        }
    }
}
