// Stand-in for the CAD host (not the host's code): an annotation of a drawing as the document
// model keeps it: a note, a table or a datum tag, the view (or sheet) it belongs to and its
// place on the sheet, in metres.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class AnnotationData
    {
        /// <summary>Note, Table or DatumTag.</summary>
        [XmlAttribute] public string Kind = "";
        [XmlAttribute] public string Name = "";
        /// <summary>The view or sheet the annotation belongs to.</summary>
        [XmlAttribute] public string View = "";
        /// <summary>A note's text, a datum tag's label, a table's title.</summary>
        [XmlAttribute] public string Text = "";
        [XmlAttribute] public string Layer = "";
        [XmlAttribute] public double X;
        [XmlAttribute] public double Y;
        /// <summary>A datum tag's edge: a line in model coordinates (root x, y, z, direction x, y, z).</summary>
        public List<double> Values = new List<double>();

        // Tables: the cells row by row, with their justifications, and the sizes in metres.
        [XmlAttribute] public int Rows;
        [XmlAttribute] public int Columns;
        [XmlAttribute] public bool TitleVisible = true;
        [XmlAttribute] public string Font = "";
        [XmlAttribute] public double FontHeight;
        [XmlAttribute] public int BorderLineWeight;
        public List<string> Cells = new List<string>();
        public List<int> HorizontalJustification = new List<int>();
        public List<int> VerticalJustification = new List<int>();
        public List<double> RowHeights = new List<double>();
        public List<double> ColumnWidths = new List<double>();
    }
}
