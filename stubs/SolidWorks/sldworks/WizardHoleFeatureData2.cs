// Stand-in for the CAD host (not the host's code): the hole wizard's data of a hole feature.
// It is also how the document model keeps it (FeatureData.HoleWizard): lengths in metres,
// angles in radians, standard and type as the host's numbers.
namespace SolidWorks.Interop.sldworks
{
    using System.Xml.Serialization;

    public partial class WizardHoleFeatureData2
    {
        [XmlAttribute] public int Standard2 { get; set; }
        [XmlAttribute] public int FastenerType2 { get; set; }
        [XmlAttribute] public string FastenerSize { get; set; } = "";
        [XmlAttribute] public int EndCondition { get; set; }
        [XmlAttribute] public int HoleFit { get; set; }
        [XmlAttribute] public double DrillAngle { get; set; }
        [XmlAttribute] public double TapDrillDepth { get; set; }
        [XmlAttribute] public double TapDrillDiameter { get; set; }
        [XmlAttribute] public double HoleDepth { get; set; }
        [XmlAttribute] public double HoleDiameter { get; set; }
        [XmlAttribute] public double ThruTapDrillDepth { get; set; }
        [XmlAttribute] public double ThruTapDrillDiameter { get; set; }
        [XmlAttribute] public double ThruHoleDepth { get; set; }
        [XmlAttribute] public double ThruHoleDiameter { get; set; }
        [XmlAttribute] public double ThreadDepth { get; set; }
        [XmlAttribute] public double NearCounterSinkDiameter { get; set; }
        [XmlAttribute] public double NearCounterSinkAngle { get; set; }
        [XmlAttribute] public double CounterSinkDiameter { get; set; }
        [XmlAttribute] public double CounterSinkAngle { get; set; }
        [XmlAttribute] public double HeadClearance { get; set; }
        [XmlAttribute] public int HeadClearanceType { get; set; }

        /// <summary>The widest diameter of the hole: the radius of its edge in a view.</summary>
        internal double Radius
        {
            get
            {
                double d = System.Math.Max(System.Math.Max(HoleDiameter, ThruHoleDiameter), System.Math.Max(TapDrillDiameter, ThruTapDrillDiameter));
                return System.Math.Max(d, CounterSinkDiameter) / 2;
            }
        }
    }
}
