// Stand-in for the CAD host's hole-wizard feature data (not the host's code): the hole type
// and the sizes (metres, radians) of the other hole kinds.
namespace SolidWorks.Interop.sldworks
{
    using System.Xml.Serialization;

    public partial class WizardHoleFeatureData2
    {
        [XmlAttribute] public int Type { get; set; }
        [XmlAttribute] public double Diameter { get; set; }
        [XmlAttribute] public double Depth { get; set; }
        [XmlAttribute] public double CounterBoreDiameter { get; set; }
        [XmlAttribute] public double CounterBoreDepth { get; set; }
        [XmlAttribute] public double CounterDrillDiameter { get; set; }
        [XmlAttribute] public double CounterDrillDepth { get; set; }
        [XmlAttribute] public double CounterDrillAngle { get; set; }
        [XmlAttribute] public double MidCounterSinkDiameter { get; set; }
        [XmlAttribute] public double MidCounterSinkAngle { get; set; }
        [XmlAttribute] public double ThreadDiameter { get; set; }
    }
}
