using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.CreateConquheel
{
    /// <summary>
    /// The form's start and close, and the sketch and feature steps that Execute calls. Lengths
    /// are in metres; the values Execute names ...RadiusM are the diameters from the form.
    /// </summary>
    public partial class FrmCreateConquheel
    {
        /// <summary>
        /// Works on the active part, which the command has checked; the form closes when the part
        /// is closed.
        /// </summary>
        public FrmCreateConquheel(SldWorks _swApp)
        {
            InitializeComponent();
            swApp = _swApp;
            swModel = (ModelDoc2)swApp.ActiveDoc;
            swPart = (PartDoc)swModel;
            swPart.DestroyNotify += new DPartDocEvents_DestroyNotifyEventHandler(swPart_DestroyNotify);
        }

        /// <summary>
        /// Stops listening to the part and closes the page, which ends the command.
        /// </summary>
        private void FrmCreateConquheel_FormClosed(object sender, FormClosedEventArgs e)
        {
            swPart.DestroyNotify -= new DPartDocEvents_DestroyNotifyEventHandler(swPart_DestroyNotify);
            if (PropertyPage != null)
            {
                PropertyPage.Close(true);
            }
        }

        /// <summary>円を作成して寸法を付ける</summary>
        private SketchSegment CreateCircleAndDimension(doubleAxes centerAxesM, double diameterM, string dimensionName)
        {
            SketchSegment circle = swModel.SketchManager.CreateCircleByRadius(centerAxesM.X, centerAxesM.Y, 0, diameterM / 2.0);
            circle.Select4(false, null);
            // The diameter dimension is placed to the upper right of the circle and named after
            // the circle, so each can be found by name in the part.
            DisplayDimension displayDimension = (DisplayDimension)swModel.AddDimension2(centerAxesM.X + diameterM / 2.0, centerAxesM.Y + diameterM / 2.0, 0);
            if (displayDimension != null)
            {
                displayDimension.GetDimension2(0).Name = dimensionName;
            }
            return circle;
        }

        /// <summary>インボリュート曲線の始点（基礎円上）を取得する</summary>
        private doubleAxes GetInvoluteBeginAxes(SketchSegment involuteCurve)
        {
            object[] points = (object[])((SketchSpline)involuteCurve).GetPoints2();
            SketchPoint begin = (SketchPoint)points[0];
            doubleAxes beginAxesM = new doubleAxes();
            beginAxesM.X = begin.X;
            beginAxesM.Y = begin.Y;
            return beginAxesM;
        }

        /// <summary>歯の中心線を作成する</summary>
        private SketchSegment CreateCenterLine(doubleAxes centerAxesM, double tipDiameterM, doubleAxes involuteBeginAxesM, SketchPoint position)
        {
            double dx = position.X - centerAxesM.X;
            double dy = position.Y - centerAxesM.Y;
            double referenceRadiusM = Math.Sqrt(dx * dx + dy * dy);
            // ClassCalcInv draws the flank turning clockwise (fl = 2), so the middle of the tooth
            // lies half a tooth thickness further clockwise on the reference circle than the point
            // where the flank crosses it.
            double angle = Math.Atan2(dy, dx) - ToMaterFromMilimeter(txtToothThickness.Value) / 2.0 / referenceRadiusM;
            // The line runs from the centre out to the tip circle, so the flanks meet it or the
            // tip circle, whichever comes first.
            return swModel.SketchManager.CreateCenterLine(centerAxesM.X, centerAxesM.Y, 0,
                centerAxesM.X + tipDiameterM / 2.0 * Math.Cos(angle), centerAxesM.Y + tipDiameterM / 2.0 * Math.Sin(angle), 0);
        }

        /// <summary>
        /// Trims a circle away from the tooth. The tooth is drawn on the +X side of the centre, so
        /// the circle is picked at its point on the -X side.
        /// </summary>
        private void TrimCircle(SketchSegment circle, doubleAxes centerAxesM, double diameterM)
        {
            circle.Select4(false, null);
            swModel.SketchManager.SketchTrim((int)swSketchTrimChoice_e.swSketchTrimClosest, centerAxesM.X - diameterM / 2.0, centerAxesM.Y, 0);
        }

        /// <summary>中心からインボリュート曲線までの線分とそのミラーを歯底円の内側でトリムする</summary>
        private void TrimLines(doubleAxes centerAxesM, doubleAxes involuteBeginAxesM, SketchSegment centerFromInvoluteLine, SketchSegment bottom, double bottomDiameterM)
        {
            TrimLineInsideBottom(centerAxesM, involuteBeginAxesM, centerFromInvoluteLine, bottom, bottomDiameterM);

            SketchSegment mirrorLine = GetLineMirror(centerFromInvoluteLine);
            if (mirrorLine != null)
            {
                SketchPoint end = (SketchPoint)((SketchLine)mirrorLine).GetEndPoint2();
                doubleAxes endAxesM = new doubleAxes();
                endAxesM.X = end.X;
                endAxesM.Y = end.Y;
                TrimLineInsideBottom(centerAxesM, endAxesM, mirrorLine, bottom, bottomDiameterM);
            }
        }

        /// <summary>Trims a line from the centre at a point of it inside the root circle.</summary>
        private void TrimLineInsideBottom(doubleAxes centerAxesM, doubleAxes lineEndAxesM, SketchSegment line, SketchSegment bottom, double bottomDiameterM)
        {
            doubleAxes trimAxesM = GetTrimLineAxes(centerAxesM, lineEndAxesM, bottomDiameterM / 2.0);
            line.Select4(false, null);
            bottom.Select4(true, null);
            swModel.SketchManager.SketchTrim((int)swSketchTrimChoice_e.swSketchTrimClosest, trimAxesM.X, trimAxesM.Y, 0);
        }

        /// <summary>
        /// Trims an involute where it crosses the centre line: the part beyond it (outer), or the
        /// part from its start up to it (inner).
        /// </summary>
        private void TrimInvoluterCurveInnerOrOuter(SketchSegment involuteCurve, SketchSegment centerLine, bool isOuter)
        {
            object[] points = (object[])((SketchSpline)involuteCurve).GetPoints2();
            SketchPoint pick = (SketchPoint)points[isOuter ? points.Length - 1 : 0];
            involuteCurve.Select4(false, null);
            centerLine.Select4(true, null);
            swModel.SketchManager.SketchTrim((int)swSketchTrimChoice_e.swSketchTrimClosest, pick.X, pick.Y, 0);
        }

        /// <summary>Trims the part of an involute that lies outside the tip circle.</summary>
        private void TrimInvoluteCurveTip(SketchSegment involuteCurve, SketchSegment tip)
        {
            SketchArc tipArc = (SketchArc)tip;
            SketchPoint center = (SketchPoint)tipArc.GetCenterPoint2();
            double tipRadiusM = tipArc.GetRadius();
            foreach (SketchPoint point in (object[])((SketchSpline)involuteCurve).GetPoints2())
            {
                // The first point of the curve beyond the tip circle is picked.
                if (Math.Sqrt(Math.Pow(point.X - center.X, 2) + Math.Pow(point.Y - center.Y, 2)) > tipRadiusM)
                {
                    involuteCurve.Select4(false, null);
                    tip.Select4(true, null);
                    swModel.SketchManager.SketchTrim((int)swSketchTrimChoice_e.swSketchTrimClosest, point.X, point.Y, 0);
                    return;
                }
            }
        }

        /// <summary>
        /// Patterns the tooth round the wheel, one instance per tooth over the full turn, about the
        /// axis of the root disc. Mark 1 gives the axis, mark 4 the features patterned.
        /// </summary>
        private bool CreateCirculerPattern(Feature featureBottom, Feature featureDonut)
        {
            featureBottom.Select2(false, 1);
            featureDonut.Select2(true, 4);
            Feature pattern = swModel.FeatureManager.FeatureCircularPattern4((int)numTooths.Value, 2 * Math.PI, false, "NULL", false, true, false);
            return pattern != null;
        }
    }
}
