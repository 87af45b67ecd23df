// Stand-in for the CAD host (not the host's code): the saved model of one sketch of a document:
// the plane it lies on, its points and segments (coordinates in metres) and the relations added
// to them. Other operations on a sketch (trims) are kept in DocData.Records.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using SolidWorks.Interop.swconst;

    public class SketchData
    {
        [XmlAttribute] public string Name = "";
        /// <summary>The name of the plane feature the sketch lies on.</summary>
        [XmlAttribute] public string Plane = "";
        [XmlAttribute] public int NextId = 1;
        public List<Item> Items = new List<Item>();
        public List<Relation> Relations = new List<Relation>();

        /// <summary>A point (Kind Point, Values x y z) or a segment through its points: a Line
        /// from Points[0] to Points[1]; an Arc from Points[0] to Points[1] about Points[2], with
        /// Values[0] the direction (1 counter-clockwise, -1 clockwise), a circle when both ends
        /// are one point; a Spline through all its points.</summary>
        public class Item
        {
            [XmlAttribute] public int Id;
            [XmlAttribute] public string Kind = "";
            [XmlAttribute] public bool Construction;
            [XmlAttribute] public int Style = (int)swLineStyles_e.swLineDEFAULT;
            [XmlAttribute] public int Width = (int)swLineWeights_e.swLW_NONE;
            [XmlAttribute] public int Color;
            [XmlAttribute] public string Layer = "";
            public List<int> Points = new List<int>();
            public List<double> Values = new List<double>();
        }

        /// <summary>A relation (sgCOINCIDENT, sgTANGENT, sgFIXED, ...) between items, by Id.</summary>
        public class Relation
        {
            [XmlAttribute] public string Type = "";
            public List<int> Items = new List<int>();
        }

        public Item Find(int id) { return Items.Find(i => i.Id == id); }
    }
}
