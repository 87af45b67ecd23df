// Stand-in for the CAD host's tables (not the host's code): a table annotation whose cells,
// justifications, sizes, font and title are kept in the document model. Cells outside the
// table are left alone.
namespace SolidWorks.Interop.sldworks
{
    public partial class TableAnnotation
    {
        private readonly Annotation annotation;

        internal TableAnnotation(Annotation annotation) { this.annotation = annotation; }

        private AnnotationData Data { get { return annotation.Data; } }

        private int Index(int row, int column)
        {
            return row >= 0 && row < Data.Rows && column >= 0 && column < Data.Columns ? row * Data.Columns + column : -1;
        }

        public dynamic GetAnnotation() { return annotation; }

        public string Title
        {
            get { return Data.Text; }
            set { Data.Text = value ?? ""; }
        }

        public bool TitleVisible
        {
            get { return Data.TitleVisible; }
            set { Data.TitleVisible = value; }
        }

        public int BorderLineWeight
        {
            get { return Data.BorderLineWeight; }
            set { Data.BorderLineWeight = value; }
        }

        public TextFormat GetTextFormat() { return new TextFormat { TypeFaceName = Data.Font, CharHeightInPts = Data.FontHeight }; }

        public bool SetTextFormat(bool useDocumentFormat, TextFormat format)
        {
            Data.Font = format.TypeFaceName;
            Data.FontHeight = format.CharHeightInPts;
            return true;
        }

        public bool SetRowHeight(int row, double height, int options)
        {
            if (row < 0 || row >= Data.Rows) return false;
            Data.RowHeights[row] = height;
            return true;
        }

        public bool SetColumnWidth(int column, double width, int options)
        {
            if (column < 0 || column >= Data.Columns) return false;
            Data.ColumnWidths[column] = width;
            return true;
        }

        public void set_Text(int row, int column, string text)
        {
            int i = Index(row, column);
            if (i >= 0) Data.Cells[i] = text ?? "";
        }

        public void set_CellTextHorizontalJustification(int row, int column, int justification)
        {
            int i = Index(row, column);
            if (i >= 0) Data.HorizontalJustification[i] = justification;
        }

        public void set_CellTextVerticalJustification(int row, int column, int justification)
        {
            int i = Index(row, column);
            if (i >= 0) Data.VerticalJustification[i] = justification;
        }
    }
}
