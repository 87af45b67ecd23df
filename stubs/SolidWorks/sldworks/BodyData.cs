// Stand-in for the CAD host (not the host's code): one body of a part in the DocData model,
// with its bounding box.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>A body of a part: name, kind (swBodyType_e) and box (min x, y, z, max x, y, z in metres).</summary>
    public class BodyData
    {
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public int Type = (int)SolidWorks.Interop.swconst.swBodyType_e.swSolidBody;
        public List<double> Box = new List<double>();
    }
}
