/*
 * Runs a task-panel form that builds sketch fillets in the active sketch of a SolidWorks part or
 * assembly, driven by the user's selections. Each new-selection notification goes to
 * CreateNonTrimFilletMain. In pointing mode it collects a point and two lines in that order, and
 * CreateFilletByPointingTanten then draws a tangent arc with a driven radius dimension. Otherwise
 * it turns a picked corner point or a pair of picked lines into the two lines meeting at one
 * endpoint and passes them to CreateNonTrimFillet, which fillets them with the typed radius and
 * may add corner construction lines or rebuild the arc with coincident, tangent and radius
 * relations. Picks are kept in the swSelSketchSeg and swObjectByPointingTanten arrays between
 * notifications. EventStopFlg makes the handler ignore the notifications raised by the tool's own
 * Select4 calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Runtime.InteropServices;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.SketchFillet.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.SketchFillet {
    /// <summary>
    /// ¨ÍÞÝÄÞÌß‚ÌºÀÚ³ÍÞ°À
    /// </summary>
    public partial class CreateSketchFillet : TaskPanelForm {
        /// <summary>
        /// ²½×¸ă²ÌÞ¼Þª¸Ä
        /// </summary>
        private SolidWorks.Interop.sldworks.SldWorks swApp;
        /// <summary>
        /// Document whose selection manager the Load handler fetches and whose selection it clears,
        /// so it must be assigned before the form loads.
        /// </summary>
        private SolidWorks.Interop.sldworks.ModelDoc2 swModel;
        /// <summary>
        /// Fetched once in the Load handler; every DeSelect and selection query in the notification
        /// path goes through this manager, for part and assembly selections alike.
        /// </summary>
        private SolidWorks.Interop.sldworks.SelectionMgr swSelMgr;
        /// <summary>
        /// Part document that swPart_NewSelectionNotify hands to CreateNonTrimFilletMain after
        /// casting it to ModelDoc2.
        /// </summary>
        private SolidWorks.Interop.sldworks.PartDoc swPart;
        /// <summary>
        /// Assembly counterpart of swPart, passed to CreateNonTrimFilletMain by
        /// swAssem_NewSelectionNotify.
        /// </summary>
        private SolidWorks.Interop.sldworks.AssemblyDoc swAssem;
        /// <summary>
        /// Refreshed from the document by GetProcessInfoByCorner and GetProcessInfoByLineSegments;
        /// CreateNonTrimFillet and CreateCornerLine read this field, so one of those two must have
        /// run for the same document first, as it does on the shown call path. Pointing mode uses a
        /// local manager instead.
        /// </summary>
        private SketchManager swSketchMgr;

        /// <summary>
        /// True while only the first line of a two-line pick is stored; when it is false at the
        /// start of a non-pointing selection the stored lines are cleared, so a finished or
        /// abandoned pair does not carry into the next pick.
        /// </summary>
        private bool ret12 = false;

        /// <summary>
        /// Slot 0 holds the first picked line and slot 1 the second; a filled slot 1 triggers the
        /// line-pair processing, and both slots are read by GetProcessInfoByLineSegments.
        /// </summary>
        private SolidWorks.Interop.sldworks.SketchSegment[] swSelSketchSeg = new SolidWorks.Interop.sldworks.SketchSegment[2];
        /// <summary>
        /// Set true while the tool itself selects and creates geometry, so that the selection
        /// notifications those calls raise return early in CreateNonTrimFilletMain; it is reset
        /// when creation finishes or when CreateSketchFilletLine fails.
        /// </summary>
        private bool EventStopFlg = false; //¨²¬³Ý¸ÀÞÝÄ½ÏÀÞ²‚ðÏÂ¸À×Þ°ÄÛ°ÌßÌÞ×¼ÞÝÄÏÀŠÔ¸Þ½ÄÞÀ²‚ðŽ~‚ß‚é
        /// <summary>
        /// Set after a radius error has been shown, so further selections with the same bad text
        /// only deselect silently; cleared as soon as a radius parses and passes the range check.
        /// </summary>
        private bool textErrorFlg = false;
        /// <summary>
        /// Warning text shown when pointing-mode picks come in the wrong order, or when the second
        /// line does not continue from the first.
        /// </summary>
        private string TANTEN_SELECT_ORDER_WARNING;

        //tantenPoint Data
        private object[] swObjectByPointingTanten = new object[3];
        /// <summary>
        /// Colour written to the fillet when the two source lines differ in colour, chosen in
        /// GetSettingLineAttribute.
        /// </summary>
        private const int DEFAULT_COLOR = 16711680;       //²½×¸amÌÇÌÙ²½ÙÀ°ÙŸ°Çº°À°Þ°×(RGB) ‚ÉÝÄÙ‚³‚ê‚é’li“Ë—§‹(ŽÀÛ‚Ì’l)‚ÍA16777215‚Æ‚È‚éj

        /// <summary>
        /// Designer container; disposed in Dispose together with the components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label filletR;
        /// <summary>
        /// Radius text; GetRadius divides the parsed value by 1000 before it reaches the sketch
        /// API.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// When checked, CreateNonTrimFillet adds extra geometry chosen by the rdbDrawingLine
        /// buttons; when it is cleared, only the plain fillet is made.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbCorner1;
        /// <summary>
        /// Kept as the opposite of rdbCorner1 by the two CheckedChanged handlers; checking it means
        /// the fillet alone is created.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbCorner2;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Closes the form; the click handler does nothing else.
        /// </summary>
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Switches CreateNonTrimFilletMain to the point-then-two-lines mode and disables the
        /// radius and option controls.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPointingTanten;
        /// <summary>
        /// Default choice (checked in InitializeComponent); with rdbCorner1 it leads to
        /// CreateArcLine, the fallback branch in CreateNonTrimFillet.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbDrawingLine1;
        /// <summary>
        /// With rdbCorner1 it leads to CreateFilletLine, which rebuilds the arc as construction
        /// geometry.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbDrawingLine3;
        /// <summary>
        /// With rdbCorner1 it leads to CreateCornerLine, which draws construction lines from the
        /// corner to the fillet ends.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbDrawingLine2;



        /*************************************
         *      Eventˆ—Šé’êŒ¾
         *************************************/
        /// <summary>
        /// ‹N“®‚³‚ê‚½‚Æ‚«‚ÉÀs‚·‚é‚Æ‚«–â‚¢‡‚í‚¹‘Î‰ž‚ÌÒÝÄÏ¯¸
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;
        /// <summary>
        /// ‹N“®‚³‚ê‚½‚Æ‚«‚ÉÀs‚·‚é
        /// </summary>
        /// <param name="e">ÒÝÄÎÞÍÞÝÄÏ¯¸Ìˆø”</param>
        protected void OnCommandFinished(EventArgs e) {
            // Raises CommandFinished only when at least one handler is attached, passing this form
            // as the sender.
            if (CommandFinished != null)
                CommandFinished(this, e); //CommandFinishedEventHandler|ÒÝÄÏ¯¸À°ÊÞÉŸÀÝ
        }

        /// <summary>
        /// Closes the form when the part document goes away, so no later notification runs against
        /// it; 0 is returned as the handler result.
        /// </summary>
        private int swPart_DestroyNotify() {
            Close();  //ÌÙ¯Ä
            return 0;
        }

        /// <summary>
        /// Same as the part handler, for an assembly document.
        /// </summary>
        private int swAssem_DestroyNotify() {
            Close();  //ÌÙ¯Ä
            return 0;
        }

        /// <summary>
        /// ¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²‚©‚çˆÊ’Šî€“_ˆÊ’uÀ•W‚ðŽæ“¾‚·‚é
        /// </summary>
        /// <param name="swSketchPoint">¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²</param>
        /// <param name="X">XÀ•W‚ðŠi”[‚·‚é</param>
        /// <param name="Y">YÀ•W‚ðŠi”[‚·‚é</param>
        /// <param name="Z">ZÀ•W‚ðŠi”[‚·‚é</param>
        private void GetPointXYZ(SolidWorks.Interop.sldworks.SketchPoint swSketchPoint, ref double X, ref double Y, ref double Z) {
            // Copies the point's sketch-space coordinates; callers compare these with exact
            // equality against segment endpoints, so a shared endpoint has to have identical
            // values.
            X = swSketchPoint.X;
            Y = swSketchPoint.Y;
            Z = swSketchPoint.Z;
        }

        /// <summary>
        /// ¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²‚©‚ç¾²É¾²Ä-‚ÌˆÊ’ÀW‚ðŽæ“¾‚·‚é
        /// </summary>
        /// <param name="swSketchSeg">¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²</param>
        /// <param name="StartX">Ì×²Ä-“_‚ÌX²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="StartY">Ì×²Ä-“_‚ÌY²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="StartZ">Ì×²Ä-“_‚ÌZ²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndX">ºÝÄ×²Ä-“_‚ÌX²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndY">ºÝÄ×²Ä-“_‚ÌY²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndZ">ºÝÄ×²Ä-“_‚ÌZ²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        private void GetLineStartEndPointXYZ(SolidWorks.Interop.sldworks.SketchSegment swSketchSeg
            , ref double StartX, ref double StartY, ref double StartZ
            , ref double EndX, ref double EndY, ref double EndZ) {
            // The cast requires a line segment; callers check GetType for swSketchLINE first, and
            // any other segment kind would fail the cast.
            SolidWorks.Interop.sldworks.SketchLine swSketchLine = (SolidWorks.Interop.sldworks.SketchLine)swSketchSeg;
            SolidWorks.Interop.sldworks.SketchPoint swStartSketchPoint =
                (SolidWorks.Interop.sldworks.SketchPoint)swSketchLine.GetStartPoint2();
            SolidWorks.Interop.sldworks.SketchPoint swEndSketchPoint =
                (SolidWorks.Interop.sldworks.SketchPoint)swSketchLine.GetEndPoint2();
            StartX = swStartSketchPoint.X;
            StartY = swStartSketchPoint.Y;
            StartZ = swStartSketchPoint.Z;
            EndX = swEndSketchPoint.X;
            EndY = swEndSketchPoint.Y;
            EndZ = swEndSketchPoint.Z;
        }

        /// <summary>
        /// ¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²‚©‚ç‰~ŒÊ-‚ÌˆÊ’ÀW‚ðŽæ“¾‚·‚é
        /// </summary>
        /// <param name="swSketchSeg">¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²</param>
        /// <param name="StartX">Ì×²Ä-“_‚ÌX²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="StartY">Ì×²Ä-“_‚ÌY²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="StartZ">Ì×²Ä-“_‚ÌZ²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndX">ºÝÄ×²Ä-“_‚ÌX²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndY">ºÝÄ×²Ä-“_‚ÌY²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndZ">ºÝÄ×²Ä-“_‚ÌZ²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        private void GetArcStartEndPointXYZ(SolidWorks.Interop.sldworks.SketchSegment swSketchSeg
            , ref double StartX, ref double StartY, ref double StartZ
            , ref double EndX, ref double EndY, ref double EndZ) {
            // Same read-out as the line version for an arc, using its start and end points; the
            // centre is not reported.
            SolidWorks.Interop.sldworks.SketchArc swSketchArc = (SolidWorks.Interop.sldworks.SketchArc)swSketchSeg;
            SolidWorks.Interop.sldworks.SketchPoint swStartSketchPoint =
                (SolidWorks.Interop.sldworks.SketchPoint)swSketchArc.GetStartPoint2();
            SolidWorks.Interop.sldworks.SketchPoint swEndSketchPoint =
                (SolidWorks.Interop.sldworks.SketchPoint)swSketchArc.GetEndPoint2();
            StartX = swStartSketchPoint.X;
            StartY = swStartSketchPoint.Y;
            StartZ = swStartSketchPoint.Z;
            EndX = swEndSketchPoint.X;
            EndY = swEndSketchPoint.Y;
            EndZ = swEndSketchPoint.Z;
        }

        /// <summary>
        /// ¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²‚©‚ç‘Ô‰~-‚ÌˆÊ’ÀW‚ðŽæ“¾‚·‚é
        /// </summary>
        /// <param name="swSketchSeg">¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²</param>
        /// <param name="StartX">Ì×²Ä-“_‚ÌX²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="StartY">Ì×²Ä-“_‚ÌY²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="StartZ">Ì×²Ä-“_‚ÌZ²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndX">ºÝÄ×²Ä-“_‚ÌX²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndY">ºÝÄ×²Ä-“_‚ÌY²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndZ">ºÝÄ×²Ä-“_‚ÌZ²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        private void GetEllipseStartEndPointXYZ(SolidWorks.Interop.sldworks.SketchSegment swSketchSeg
            , ref double StartX, ref double StartY, ref double StartZ
            , ref double EndX, ref double EndY, ref double EndZ) {
            // Ellipse segments report their start and end through the same pair of calls, so the
            // code mirrors the arc version.
            SolidWorks.Interop.sldworks.SketchEllipse swSketchEllipse =
                (SolidWorks.Interop.sldworks.SketchEllipse)swSketchSeg;
            SolidWorks.Interop.sldworks.SketchPoint swStartSketchPoint =
                (SolidWorks.Interop.sldworks.SketchPoint)swSketchEllipse.GetStartPoint2();
            SolidWorks.Interop.sldworks.SketchPoint swEndSketchPoint =
                (SolidWorks.Interop.sldworks.SketchPoint)swSketchEllipse.GetEndPoint2();
            StartX = swStartSketchPoint.X;
            StartY = swStartSketchPoint.Y;
            StartZ = swStartSketchPoint.Z;
            EndX = swEndSketchPoint.X;
            EndY = swEndSketchPoint.Y;
            EndZ = swEndSketchPoint.Z;
        }

        /// <summary>
        /// ¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²‚©‚çýÌ×²Ä-‚ÌˆÊ’ÀW‚ðŽæ“¾‚·‚é
        /// </summary>
        /// <param name="swSketchSeg">¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²</param>
        /// <param name="StartX">Ì×²Ä-“_‚ÌX²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="StartY">Ì×²Ä-“_‚ÌY²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="StartZ">Ì×²Ä-“_‚ÌZ²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndX">ºÝÄ×²Ä-“_‚ÌX²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndY">ºÝÄ×²Ä-“_‚ÌY²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndZ">ºÝÄ×²Ä-“_‚ÌZ²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        private void GetSplineStartEndPointXYZ(SolidWorks.Interop.sldworks.SketchSegment swSketchSeg
            , ref double StartX, ref double StartY, ref double StartZ
            , ref double EndX, ref double EndY, ref double EndZ) {
            //ÚÝÌßÙ²Ê-‚Ì…°½Ô‚ÌˆÊ’“_‚Ì”‚ðŽæ“¾
            SolidWorks.Interop.sldworks.SketchSpline swSketchSpline = (SolidWorks.Interop.sldworks.SketchSpline)swSketchSeg;
            // The count sizes the typed array that receives the objects returned by GetPoints2.
            int pointCnt = swSketchSpline.GetPointCount();
            SketchPoint[] swSketchPoints = new SketchPoint[pointCnt];
            // GetPoints2 yields an object array, which is copied into SketchPoint slots so the
            // points can be read without a cast at each use.
            object[] objPoint = (object[])swSketchSpline.GetPoints2();
            objPoint.CopyTo(swSketchPoints, 0);
            //…°½Ô‚ÌˆÊ’ÀW’l‚Æ‚Ì”äŠr
            double XVal;
            double YVal;
            double ZVal;
            for (int i = 0; i < pointCnt; i++) {   //ÚÝÌßÙ²Ê-‚Ì…°½Ô‚ÌˆÊ’“_ðÁ‚è•Ô‚·
                SolidWorks.Interop.sldworks.SketchPoint swMatchSketchPoint = swSketchPoints[i];
                XVal = swMatchSketchPoint.X;
                YVal = swMatchSketchPoint.Y;
                ZVal = swMatchSketchPoint.Z;
            }
            // The first and last points in the list are taken as the spline's two ends for the
            // endpoint match in GetProcessInfoByCorner.
            SketchPoint startPoint = swSketchPoints[0];
            SketchPoint endPoint = swSketchPoints[pointCnt - 1];
            StartX = startPoint.X;
            StartY = startPoint.Y;
            StartZ = startPoint.Z;
            EndX = endPoint.X;
            EndY = endPoint.Y;
            EndZ = endPoint.Z;
        }

        /// <summary>
        /// ¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²‚©‚çÎ-‚ÌˆÊ’ÀW‚ðŽæ“¾‚·‚é
        /// </summary>
        /// <param name="swSketchSeg">¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²</param>
        /// <param name="StartX">Ì×²Ä-“_‚ÌX²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="StartY">Ì×²Ä-“_‚ÌY²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="StartZ">Ì×²Ä-“_‚ÌZ²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndX">ºÝÄ×²Ä-“_‚ÌX²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndY">ºÝÄ×²Ä-“_‚ÌY²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        /// <param name="EndZ">ºÝÄ×²Ä-“_‚ÌZ²½Ýà°ÀÞ‚ðŠi”[‚·‚é</param>
        private void GetParabolaStartEndPointXYZ(SolidWorks.Interop.sldworks.SketchSegment swSketchSeg
            , ref double StartX, ref double StartY, ref double StartZ
            , ref double EndX, ref double EndY, ref double EndZ) {
            // Parabola segments expose start and end points like arcs and are read the same way.
            SolidWorks.Interop.sldworks.SketchParabola swSketchParabola =
                (SolidWorks.Interop.sldworks.SketchParabola)swSketchSeg;
            SolidWorks.Interop.sldworks.SketchPoint swStartSketchPoint =
                (SolidWorks.Interop.sldworks.SketchPoint)swSketchParabola.GetStartPoint2();
            SolidWorks.Interop.sldworks.SketchPoint swEndSketchPoint =
                (SolidWorks.Interop.sldworks.SketchPoint)swSketchParabola.GetEndPoint2();
            StartX = swStartSketchPoint.X;
            StartY = swStartSketchPoint.Y;
            StartZ = swStartSketchPoint.Z;
            EndX = swEndSketchPoint.X;
            EndY = swEndSketchPoint.Y;
            EndZ = swEndSketchPoint.Z;
        }

        /// <remarks>
        /// Å“KŒ»‚µ‚½‚¢
        /// </remarks>
        /// <summary>
        /// ‚RŒÂ‚Ì²½×¸“_A²½×¸ï°À“_BAõØË°²Èß°Ä“_‚Å•À²Ä‚ÈŽOŠpŒ`‚ðì¬(ƒRƒ“ƒXƒgƒ‰ƒNƒVƒ‡ƒ“‚ÉH)
        /// </summary>
        /// <remarks>
        /// Ú×²‚Ì2‚Â‚Ì²½×¸Ì•¡Õ×²Ä-‚ÆÌ«×¸Ş­¯ÑŽè‚ÌXÀ•W‚ÆYÀ•WˆÈŠO‚ª“¯‚¶à°¸‚©
        /// </remarks>
        /// <param name="swFillet">Ú×²2‚Â‚Ì²½×¸‚Ì¼Þ×°½¼Þª¸Ä</param>
        /// <param name="swShareSketchSeg0">²½×¸Ú×²‚Ì2‚Â‚Ì²½×¸‚Ì1‚Â–Ú</param>
        /// <param name="swShareSketchSeg1">²½×¸Ú×²‚Ì2‚Â‚Ì²½×¸‚Ì2‚Â–Ú</param>
        /// <param name="PointX">²½×¸ß°ÜÎÞØ±Ò°ÊßX²½Ýà°ÀÞ</param>
        /// <param name="PointY">²½×¸Ú×²“_‚ÌY²½Ýà°ÀÞ</param>
        /// <param name="PointZ">²½×¸ß°ÜÎÞØ±Ò°ÊßZ²½Ýà°ÀÞ</param>
        private void CreateCornerLine(SolidWorks.Interop.sldworks.SketchSegment swFillet
            , SolidWorks.Interop.sldworks.SketchSegment swShareSketchSeg0
            , SolidWorks.Interop.sldworks.SketchSegment swShareSketchSeg1
            , double PointX, double PointY, double PointZ
            , SolidWorks.Interop.sldworks.SelectData swSelData
            , SolidWorks.Interop.sldworks.ModelDoc2 swPartModel) {

            //Ú×²‚Ì2‚Â‚Ì²½×¸Ì•¡Õ×²Ä-‚ÆÌ«×¸Ş­¯ÑŽè‚ÌXÀ•W‚ÆYÀ•WˆÈŠO‚ª“¯‚¶à°¸‚©Šm”F
            SketchArc swArc = (SketchArc)swFillet;
            // The arc's start and end become the far ends of the two construction lines; the
            // corner point passed in is their common start.
            SketchPoint swStartSketchPoint = (SketchPoint)swArc.GetStartPoint2();
            SketchPoint swEndSketchPoint = (SketchPoint)swArc.GetEndPoint2();
            double StartX = swStartSketchPoint.X;
            double StartY = swStartSketchPoint.Y;
            double StartZ = swStartSketchPoint.Z;
            double EndX = swEndSketchPoint.X;
            double EndY = swEndSketchPoint.Y;
            double EndZ = swEndSketchPoint.Z;

            // With AddToDB on, CreateLine puts entities straight into the sketch without snapping
            // or automatic relations, so each line ends exactly at the given coordinates; it is
            // switched off again before returning.
            swSketchMgr.AddToDB = true;
            // Line from the corner to the arc start, marked as construction so it is not used as
            // profile geometry.
            SketchSegment swLineSketchSeg1 = swSketchMgr.CreateLine(
                PointX, PointY, PointZ, StartX, StartY, StartZ);
            swLineSketchSeg1.ConstructionGeometry = true;
            // Line from the corner to the arc end, also construction.
            SketchSegment swLineSketchSeg2 = swSketchMgr.CreateLine(
                PointX, PointY, PointZ, EndX, EndY, EndZ);
            swLineSketchSeg2.ConstructionGeometry = true;

            // Endpoints of the first shared line are read so the test below can tell whether the
            // arc begins on it.
            SketchLine linexXSketch1 = (SketchLine)swShareSketchSeg0;
            SketchPoint startX1 = (SketchPoint)linexXSketch1.GetStartPoint2();
            SketchPoint endX1 = (SketchPoint)linexXSketch1.GetEndPoint2();
            double LineStartX1 = startX1.X;
            double LineStartY1 = startX1.Y;
            double LineStartZ1 = startX1.Z;
            double LineEndX1 = endX1.X;
            double LineEndY1 = endX1.Y;
            double LineEndZ1 = endX1.Z;

            SketchLine linexXSketch2 = (SketchLine)swShareSketchSeg1;
            SketchPoint startX2 = (SketchPoint)linexXSketch2.GetStartPoint2();
            SketchPoint endX2 = (SketchPoint)linexXSketch2.GetEndPoint2();
            double LineStartX2 = startX2.X;
            double LineStartY2 = startX2.Y;
            double LineStartZ2 = startX2.Z;
            double LineEndX2 = endX2.X;
            double LineEndY2 = endX2.Y;
            double LineEndZ2 = endX2.Z;

            //Ú×²‚Ì2‚Â‚Ì²½×¸Ì•¡Õ×²Ä-‚ÆÌ«×¸Ş­¯ÑŽè‚ÌXÀ•W‚ÆYÀ•WˆÈŠO‚ª“¯‚¶à°¸‚©Šm”F
            if (((StartX == LineStartX1) && (StartY == LineStartY1) && (StartZ == LineStartZ1)) ||
                ((LineEndX1 == StartX) && (LineEndY1 == StartY) && (LineEndZ1 == StartZ))) {
                //“¯VLINE‚Æ“–ƒR[ƒi[LINE‚ÉV•Ó‚‚®
                bool boolstatus =
                    swShareSketchSeg0.Select4(false, swSelData);
                // Select4 with append true adds the construction line to a selection holding only
                // the shared line, so SketchAddConstraints makes exactly that pair colinear.
                // Example: corner (0,0), first line along X, radius 2 at a right angle: the arc
                // starts at (2,0), and the corner-to-start line lies along the first line.
                boolstatus = swLineSketchSeg1.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOLINEAR");

                //“¯VLINE‚Æ“–ƒR[ƒi[LINE‚ÉV•Ó‚‚®
                boolstatus =
                    swShareSketchSeg1.Select4(false, swSelData);
                // The second shared line is paired with the line to the arc end, because the arc
                // starts on the first shared line in this branch.
                boolstatus = swLineSketchSeg2.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOLINEAR");
            } else {
                //“¯VLINE‚Æ“–ƒR[ƒi[LINE‚ÉV•Ó‚‚®
                bool boolstatus =
                    swShareSketchSeg0.Select4(false, swSelData);
                // The arc does not start on the first shared line here, so that line is paired
                // with the construction line to the arc end, and the second shared line with the
                // one to the arc start.
                boolstatus = swLineSketchSeg2.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOLINEAR");

                //“¯VLINE‚Æ“–ƒR[ƒi[LINE‚ÉV•Ó‚‚®
                boolstatus =
                    swShareSketchSeg1.Select4(false, swSelData);
                boolstatus = swLineSketchSeg1.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOLINEAR");
            }
            // AddToDB is turned off so later sketching by the user gets normal snapping and
            // relations again.
            swSketchMgr.AddToDB = false;
        }

        /// <remarks>
        /// Å“KŒ»‚µ‚½‚¢
        /// </remarks>
        /// <summary>
        /// ‚RŒÂ‚Ì²½×¸“_A²½×¸ß°ÜÎÞØ±Ò°Ê_BAõØË°²Èß°Ä“_‚Å•À²Ä‚ðì¬(ƒRƒ“ƒXƒgƒ‰ƒNƒVƒ‡ƒ“‚ÉH)
        /// </summary>
        /// <remarks>Ú×²‚Ì2‚Â‚Ì²½×¸Ì Žn“_¯º¸²A¼Þª¸Ä²Ý¾ÝÊÞÀ²Æ’a²Ý¾ÝÊÞÀ²ˆÈŠO‚»‚ê‚¼‚ê“¯‚¶")
        /// <param name="swFillet">Ú×²2‚Â‚Ì²½×¸‚Ì¼Þ×°½¼Þª¸Ä</param>
        /// <param name="swShareSketchSeg0">õØË°²Èß°Ä²½×¸0ÔÚÝÌßÙ²Ê-‚¾‚Á‚½ê‡A²½×¸Ú×²“_</param>
        /// <param name="swShareSketchSeg1">õØË°²Èß°Ä²½×¸1ÔÚÝÌßÙ²Ê-‚¾‚Á‚½ê‡A²½×¸ï°À“_</param>
        /// <param name="PointX">²½×¸ß°ÜÎÞØ±Ò°ÊßX²½Ýà°ÀÞ</param>
        /// <param name="PointY">²½×¸ß°ÜÎÞØ±Ò°ÊßY²½Ýà°ÀÞ‚ð“ü—Í</param>
        /// <param name="PointZ">²½×¸ß°ÜÎÞØ±Ò°ÊßZ²½Ýà°ÀÞ‚ð“ü—Í</param>
        private void CreateFilletLine(SolidWorks.Interop.sldworks.SketchSegment swFillet
            ,SolidWorks.Interop.sldworks.SketchSegment swShareSketchSeg0
            ,SolidWorks.Interop.sldworks.SketchSegment swShareSketchSeg1
            , double PointX,double PointY,double PointZ
            , SolidWorks.Interop.sldworks.SelectData swSelData
            , SolidWorks.Interop.sldworks.ModelDoc2 swPartModel
            , SketchManager swSketchMgr,double textVal) {

            // Set to 0 when the fillet arc's start lies on the first shared line, otherwise 1; it
            // decides which new-arc endpoint is tied to which line below.
            int dvalue;
            //Ú×²‚Ì2‚Â‚Ì²½×¸‚Ì¼Þ×°‚ÌˆÊ’ÀÀW‚ÎÀÞÙÄÞÁ°½¼Þª¸Ä‚É(—])¸º½²Ý¾ÝÊÞÀ²‚Ìˆê•“_‚Æ“¯‚ŒÀÌŠJŽn‘ÎÛ‚ª“¯‚¶êŠ‚©”÷±¸Ø¿¸A‚»‚¤‚Å‚È‚¢Žž‚Í’†s‚Æˆê•“_
            SketchArc swArc = (SketchArc)swFillet;
            // Start, end and centre are all recorded as plain numbers because the replacement arc
            // is built from these values after the undo.
            SketchPoint swStartSketchPoint = (SketchPoint)swArc.GetStartPoint2();
            SketchPoint swEndSketchPoint = (SketchPoint)swArc.GetEndPoint2();
            SketchPoint swCenterSketchPoint = (SketchPoint)swArc.GetCenterPoint2();
            double FillStartX = swStartSketchPoint.X;
            double FillStartY = swStartSketchPoint.Y;
            double FillStartZ = swStartSketchPoint.Z;
            double FillEndX = swEndSketchPoint.X;
            double FillEndY = swEndSketchPoint.Y;
            double FillEndZ = swEndSketchPoint.Z;
            double SenterX = swCenterSketchPoint.X;
            double SenterY = swCenterSketchPoint.Y;
            double SenterZ = swCenterSketchPoint.Z;
       
            // The rotation direction is passed back to CreateArc so the rebuilt arc sweeps the
            // same way as the original fillet.
            int arcDir = swArc.GetRotationDir();
            
            // Both shared segments are treated as lines; CreateNonTrimFillet only passes segments
            // that its callers collected as lines.
            SketchLine lineAxX0 = (SketchLine)swShareSketchSeg0;
            SketchLine lineXxB1 = (SketchLine)swShareSketchSeg1;

            SketchPoint startPoint1 = (SketchPoint)lineAxX0.GetStartPoint2();
            SketchPoint endPoint1 = (SketchPoint)lineAxX0.GetEndPoint2();
            SketchPoint startPoint2 = (SketchPoint)lineXxB1.GetStartPoint2();
            SketchPoint endPoint2 = (SketchPoint)lineXxB1.GetEndPoint2();
            double LineStartX1 = startPoint1.X;
            double LineStartY1 = startPoint1.Y;
            double LineStartZ1 = startPoint1.Z;
            double LineEndX1 = endPoint1.X;
            double LineEndY1 = endPoint1.Y;
            double LineEndZ1 = endPoint1.Z;
            double LineStartX2 = startPoint2.X;
            double LineStartY2 = startPoint2.Y;
            double LineStartZ2 = startPoint2.Z;
            double LineEndX2 = endPoint2.X;
            double LineEndY2 = endPoint2.Y;
            double LineEndZ2 = endPoint2.Z;
                        
            //½Ä×¸AõØË°Ú×²0ªõØË°Ú×²1‚Ì²Ý¾ÝÊÞÀ²—¼•û‚Ì•û‚Éˆê¯ÄÙ»²ÄÙÃÞÎÞ(ˆê—l‚Å‚Í‚È‚¢), bisectVal == 0:õØË°0‚É‚ ‚¢‚â‚·
            if ((FillStartX == LineStartX1 && FillStartY == LineStartY1 && FillStartZ == LineStartZ1) ||
                (FillStartX == LineEndX1 && FillStartY == LineEndY1 && FillStartZ == LineEndZ1)) {
                // Example: first line from (0,0) to (10,0) after filleting becomes (2,0)-(10,0)
                // and the arc starts at (2,0), so the start matches and dvalue is 0.
                dvalue = 0;
            } else {
                dvalue = 1;
            }

            //ÜÝ¾¯ÄÀ° ª³°ÙÝ¾¯ÄÀ°
            swPartModel.EditUndo2(1);

            //²½×¸‚Ì”¼Œaˆê’v-----------------------------------------
            //OLDÚ×²‚Ì¼Þ×°½¼Þª¸Ä‚ÌˆÊ’—]ŒÊÀ•W‚Æ“¯‚¶²½×¸ß°ÜÎÞØ±Ò°ÊßŒ´“_ˆÊ’‚©‚ç•Ó1, •Ó2‚É¼Þ×°²Ý¾ÝÊÞÀ²‚Å¼Þ×°½¼Þª¸Ä‚Ì²½×¸•Ó‚ð‹N“_ˆÊ’‚ªß°ÜÎÞØ±Ò°Ê‚³‚ê‚é‚æ‚¤ì¬
            swSketchMgr.AddToDB = true;
            // Before this point the last edit is rolled back with EditUndo2(1); the arc is then
            // drawn again from the recorded centre, start and end, with AddToDB on so the points
            // are not moved by inference.
            SketchSegment swFilletSketchSeg = swSketchMgr.CreateArc(SenterX, SenterY, SenterZ, FillStartX, FillStartY, FillStartZ, FillEndX, FillEndY, FillEndZ, (short)arcDir);
            SketchArc swArcdimention = (SketchArc)swFilletSketchSeg;
            // The radius is already in the API's units, because GetRadius divided the typed value
            // by 1000.
            bool boolstatus = swArcdimention.SetRadius(textVal);

            //½¹¸»¸áÝÀ² İš İ
            boolstatus = swFilletSketchSeg.Select4(false, swSelData);
            // With only the arc selected, AddDimension2 adds its radius dimension, placed at the
            // arc centre; whether a value prompt opens depends on the input-on-create preference
            // that Load and SetInputDialogEnable toggle.
            DisplayDimension swDimension = (DisplayDimension)swPartModel.AddDimension2(SenterX, SenterY, SenterZ);
            
            //²½×¸ß°ÜÎÞØ±Ò°Êâ‚Ì¾ÝÀË°²Èß°ÄÝÄß°Ù‚ð“K—p
            SketchPoint swArcCenterSketchPoint = (SketchPoint)swArcdimention.GetCenterPoint2();
            SketchPoint swArcStartSketchPoint = (SketchPoint)swArcdimention.GetStartPoint2();
            SketchPoint swArcEndSketchPoint = (SketchPoint)swArcdimention.GetEndPoint2();
            
            //•°ÁŠí‚ªŽg—p‚³‚ê‚é‹«ŠE‚Å‚Í±Ùà¸Ý¸ª½ÄÏ°“–Í«‚ğ“K—p(•Ö‹XƒyƒŠ)--ƒIƒtƒZƒ“ƒ^[ƒkƒ‹ŽÀ‘•
            if (dvalue == 0) {
                //“¯VLINE‚ÆÙÒ¼ÞÅÚ×²0‚ÌV²Ý¾ÝÊÞÀ²‚É“¯‚—Í«
                bool boolstatusw = swShareSketchSeg0.Select4(false, swSelData);
                // In the dvalue 0 case the new arc's start point is made coincident with the first
                // line and its end point with the second, matching where the original fillet
                // touched them.
                boolstatusw = swArcStartSketchPoint.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOINCIDENT");

                //“¯VLINE‚ÆÚ×²1‚ÌV²Ý¾ÝÊÞÀ²‚É“¯‚—Í«
                boolstatusw = swShareSketchSeg1.Select4(false, swSelData);
                boolstatusw = swArcEndSketchPoint.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOINCIDENT");
            } else {
                //“¯VLINE‚ÆÙÒ¼ÞÅÚ×²0‚ÌV²Ý¾ÝÊÞÀ²‚É“¯‚—Í«
                bool boolstatusw = swShareSketchSeg0.Select4(false, swSelData);
                // Swapped pairing: the arc's end goes to the first line and its start to the
                // second.
                boolstatusw = swArcEndSketchPoint.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOINCIDENT");

                //“¯VLINE‚ÆÚ×²1‚ÌV²Ý¾ÝÊÞÀ²‚É“¯‚—Í«
                boolstatusw = swShareSketchSeg1.Select4(false, swSelData);
                boolstatusw = swArcStartSketchPoint.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOINCIDENT");
            }
            // Each tangent relation starts a fresh selection with append false, so it covers only
            // one line and the arc; tangency plus coincidence keeps the arc as a fillet when the
            // radius dimension changes.
            boolstatus = swShareSketchSeg0.Select4(false, swSelData);
            boolstatus = swFilletSketchSeg.Select4(true, swSelData);
            swPartModel.SketchAddConstraints("sgTANGENT");
            boolstatus = swShareSketchSeg1.Select4(false, swSelData);
            boolstatus = swFilletSketchSeg.Select4(true, swSelData);
            swPartModel.SketchAddConstraints("sgTANGENT");
            // After AddToDB is cleared, the rebuilt arc is flagged as construction geometry, so in
            // this mode the fillet shows as a reference curve.
            swSketchMgr.AddToDB = false;
            //²½×¸‚Ì”¼Œa‚ğ‚O‚É‚·‚é-----------------------------------------

            //½¹¸Ø¸Æ’†sİÀ²‚Ì•\¦‚ðÌÀÝÄÙ²Ê-²Ý¾ÝÊÞÀ²‚É•Ï‚¦‚é
            swFilletSketchSeg.ConstructionGeometry = true;
        }

        /// <remarks>
        /// Å“KŒ»‚µ‚½‚¢
        /// </remarks>
        /// <summary>
        /// ‚RŒÂ‚Ì²½×¸“_A²½×¸ï°À“_BAõØË°²Èß°Ä“_‚Å•À²Ä‚ðì¬(ƒRƒ“ƒXƒgƒ‰ƒNƒVƒ‡ƒ“‚ÉH)
        /// </summary>
        /// <remarks>Ú×²‚Ì2‚Â‚Ì²½×¸Ì Žn“_¯º¸²A¼Þª¸Ä²Ý¾ÝÊÞÀ²Æ’a²Ý¾ÝÊÞÀ²ˆÈŠO‚»‚ê‚¼‚ê“¯‚¶")
        /// <param name="swFillet">Ú×²2‚Â‚Ì²½×¸‚Ì¼Þ×°½¼Þª¸Ä</param>
        /// <param name="swShareSketchSeg0">õØË°²Èß°Ä²½×¸0ÔÚÝÌßÙ²Ê-‚¾‚Á‚½ê‡A²½×¸Ú×²“_</param>
        /// <param name="swShareSketchSeg1">õØË°²Èß°Ä²½×¸1ÔÚÝÌßÙ²Ê-‚¾‚Á‚½ê‡A²½×¸ï°À“_</param>
        /// <param name="PointX">²½×¸ß°ÜÎÞØ±Ò°ÊßX²½Ýà°ÀÞ</param>
        /// <param name="PointY">²½×¸ß°ÜÎÞØ±Ò°ÊßY²½Ýà°ÀÞ‚ð“ü—Í</param>
        /// <param name="PointZ">²½×¸ß°ÜÎÞØ±Ò°ÊßZ²½Ýà°ÀÞ‚ð“ü—Í</param>
        private void CreateArcLine(SolidWorks.Interop.sldworks.SketchSegment swFillet
            , SolidWorks.Interop.sldworks.SketchSegment swShareSketchSeg0
            , SolidWorks.Interop.sldworks.SketchSegment swShareSketchSeg1
            , double PointX, double PointY, double PointZ
            , SolidWorks.Interop.sldworks.SelectData swSelData
            , SolidWorks.Interop.sldworks.ModelDoc2 swPartModel
            , SketchManager swSketchMgr, double textVal
            , LineAttribute lineAttribute) {

            // Same meaning as dvalue in CreateFilletLine: 0 when the arc starts on the first
            // shared line, otherwise 1.
            int bisectVal;
            //Ú×²‚Ì2‚Â‚Ì²½×¸‚Ì¼Þ×°‚ÌˆÊ’ÀÀW‚ÎÀÞÙÄÞÁ°½¼Þª¸Ä‚É(—])¸º½²Ý¾ÝÊÞÀ²‚Ìˆê•“_‚Æ“¯‚ŒÀÌŠJŽn‘ÎÛ‚ª“¯‚¶êŠ‚©”÷±¸Ø¿¸A‚»‚¤‚Å‚È‚¢Žž‚Í’†s‚Æˆê•“_
            SketchArc swArc = (SketchArc)swFillet;
            // The arc's points are captured before the undo below, so the rebuild uses numbers
            // rather than the earlier arc object.
            SketchPoint swStartSketchPoint = (SketchPoint)swArc.GetStartPoint2();
            SketchPoint swEndSketchPoint = (SketchPoint)swArc.GetEndPoint2();
            SketchPoint swCenterSketchPoint = (SketchPoint)swArc.GetCenterPoint2();
            double FillStartX = swStartSketchPoint.X;
            double FillStartY = swStartSketchPoint.Y;
            double FillStartZ = swStartSketchPoint.Z;
            double FillEndX = swEndSketchPoint.X;
            double FillEndY = swEndSketchPoint.Y;
            double FillEndZ = swEndSketchPoint.Z;
            double SenterX = swCenterSketchPoint.X;
            double SenterY = swCenterSketchPoint.Y;
            double SenterZ = swCenterSketchPoint.Z;

            // Kept so the rebuilt arc turns the same way as the fillet it replaces.
            int arcDir = swArc.GetRotationDir();

            // Both shared segments must be lines; the casts follow the same rule as in
            // CreateFilletLine.
            SketchLine lineAxX0 = (SketchLine)swShareSketchSeg0;
            SketchLine lineXxB1 = (SketchLine)swShareSketchSeg1;

            SketchPoint startPoint1 = (SketchPoint)lineAxX0.GetStartPoint2();
            SketchPoint endPoint1 = (SketchPoint)lineAxX0.GetEndPoint2();
            SketchPoint startPoint2 = (SketchPoint)lineXxB1.GetStartPoint2();
            SketchPoint endPoint2 = (SketchPoint)lineXxB1.GetEndPoint2();
            double LineStartX1 = startPoint1.X;
            double LineStartY1 = startPoint1.Y;
            double LineStartZ1 = startPoint1.Z;
            double LineEndX1 = endPoint1.X;
            double LineEndY1 = endPoint1.Y;
            double LineEndZ1 = endPoint1.Z;
            double LineStartX2 = startPoint2.X;
            double LineStartY2 = startPoint2.Y;
            double LineStartZ2 = startPoint2.Z;
            double LineEndX2 = endPoint2.X;
            double LineEndY2 = endPoint2.Y;
            double LineEndZ2 = endPoint2.Z;

            //½Ä×¸AõØË°Ú×²0ªõØË°Ú×²1‚Ì²Ý¾ÝÊÞÀ²—¼•û‚Ì•û‚Éˆê¯ÄÙ»²ÄÙÃÞÎÞ(ˆê—l‚Å‚Í‚È‚¢), bisectVal == 0:õØË°0‚É‚ ‚¢‚â‚·
            if ((FillStartX == LineStartX1 && FillStartY == LineStartY1 && FillStartZ == LineStartZ1) ||
                (FillStartX == LineEndX1 && FillStartY == LineEndY1 && FillStartZ == LineEndZ1)) {
                // Example: first line (2,0)-(10,0) and arc start (2,0) give 0; an arc starting on
                // the second line gives 1.
                bisectVal = 0;
            } else {
                bisectVal = 1;
            }

            //ÜÝ¾¯ÄÀ° ª³°ÙÝ¾¯ÄÀ°
            swPartModel.EditUndo2(1);

            //²½×¸‚Ì”¼Œaˆê’v-----------------------------------------
            //OLDÚ×²‚Ì¼Þ×°½¼Þª¸Ä‚ÌˆÊ’—]ŒÊÀ•W‚Æ“¯‚¶²½×¸ß°ÜÎÞØ±Ò°ÊßŒ´“_ˆÊ’‚©‚ç•Ó1, •Ó2‚É¼Þ×°²Ý¾ÝÊÞÀ²‚Å¼Þ×°½¼Þª¸Ä‚Ì²½×¸•Ó‚ð‹N“_ˆÊ’‚ªß°ÜÎÞØ±Ò°Ê‚³‚ê‚é‚æ‚¤ì¬
            swSketchMgr.AddToDB = true;
            // The arc is recreated with AddToDB on from the recorded centre, start, end and
            // direction after the one-step undo.
            SketchSegment swFilletSketchSeg = swSketchMgr.CreateArc(SenterX, SenterY, SenterZ, FillStartX, FillStartY, FillStartZ, FillEndX, FillEndY, FillEndZ, (short)arcDir);
            // Unlike CreateFilletLine, the rebuilt arc takes the style, width and colour worked
            // out from the source lines and stays ordinary geometry.
            swFilletSketchSeg.Style = lineAttribute.Style;
            swFilletSketchSeg.Width = lineAttribute.Width;
            swFilletSketchSeg.Color = lineAttribute.Color;
            SketchArc swArcdimention = (SketchArc)swFilletSketchSeg;
            // The radius set here comes from GetRadius, so it is the typed value divided by 1000.
            bool boolstatus = swArcdimention.SetRadius(textVal);

            //½¹¸»¸áÝÀ² İš İ
            boolstatus = swFilletSketchSeg.Select4(false, swSelData);
            // The arc alone is selected so AddDimension2 produces its radius dimension, placed at
            // the centre.
            DisplayDimension swDimension = (DisplayDimension)swPartModel.AddDimension2(SenterX, SenterY, SenterZ);

            //²½×¸ß°ÜÎÞØ±Ò°Êâ‚Ì¾ÝÀË°²Èß°ÄÝÄß°Ù‚ð“K—p
            SketchPoint swArcCenterSketchPoint = (SketchPoint)swArcdimention.GetCenterPoint2();
            // Endpoints are taken from the new arc so the coincident relations bind the rebuilt
            // geometry.
            SketchPoint swArcStartSketchPoint = (SketchPoint)swArcdimention.GetStartPoint2();
            SketchPoint swArcEndSketchPoint = (SketchPoint)swArcdimention.GetEndPoint2();

            //•°ÁŠí‚ªŽg—p‚³‚ê‚é‹«ŠE‚Å‚Í±Ùà¸Ý¸ª½ÄÏ°“–Í«‚ğ“K—p(•Ö‹XƒyƒŠ)--ƒIƒtƒZƒ“ƒ^[ƒkƒ‹ŽÀ‘•
            if (bisectVal == 0) {
                //“¯VLINE‚ÆÙÒ¼ÞÅÚ×²0‚ÌV²Ý¾ÝÊÞÀ²‚É“¯‚—Í«
                bool boolstatusw = swShareSketchSeg0.Select4(false, swSelData);
                // bisectVal 0: arc start coincident with the first line, arc end with the second.
                boolstatusw = swArcStartSketchPoint.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOINCIDENT");

                //“¯VLINE‚ÆÚ×²1‚ÌV²Ý¾ÝÊÞÀ²‚É“¯‚—Í«
                boolstatusw = swShareSketchSeg1.Select4(false, swSelData);
                boolstatusw = swArcEndSketchPoint.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOINCIDENT");
            } else {
                //“¯VLINE‚ÆÙÒ¼ÞÅÚ×²0‚ÌV²Ý¾ÝÊÞÀ²‚É“¯‚—Í«
                bool boolstatusw = swShareSketchSeg0.Select4(false, swSelData);
                // bisectVal 1: arc end coincident with the first line, arc start with the second.
                boolstatusw = swArcEndSketchPoint.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOINCIDENT");

                //“¯VLINE‚ÆÚ×²1‚ÌV²Ý¾ÝÊÞÀ²‚É“¯‚—Í«
                boolstatusw = swShareSketchSeg1.Select4(false, swSelData);
                boolstatusw = swArcStartSketchPoint.Select4(true, swSelData);
                swPartModel.SketchAddConstraints("sgCOINCIDENT");
            }
            // Tangency to each line is added with its own two-item selection, so each relation
            // covers one line and the arc.
            boolstatus = swShareSketchSeg0.Select4(false, swSelData);
            boolstatus = swFilletSketchSeg.Select4(true, swSelData);
            swPartModel.SketchAddConstraints("sgTANGENT");
            boolstatus = swShareSketchSeg1.Select4(false, swSelData);
            boolstatus = swFilletSketchSeg.Select4(true, swSelData);
            swPartModel.SketchAddConstraints("sgTANGENT");
            // AddToDB is restored for the user's own sketching; the arc stays visible with the
            // copied line attributes.
            swSketchMgr.AddToDB = false;
            //²½×¸‚Ì”¼Œa‚ğ‚O‚É‚·‚é-----------------------------------------
        }

        /// <remarks>
        /// Å“KŒ»‚µ‚½‚¢
        /// </remarks>
        /// <summary>
        /// ‚RŒÂ‚Ì²½×¸“_A²½×¸ï°À“_BAõØË°²Èß°Ä“_‚Å•À²Ä‚ðì¬(ƒRƒ“ƒXƒgƒ‰ƒNƒVƒ‡ƒ“‚ÉH)
        /// </summary>
        /// <remarks>Ú×²‚Ì2‚Â‚Ì²½×¸Ì Žn“_¯º¸²A¼Þª¸Ä²Ý¾ÝÊÞÀ²Æ’a²Ý¾ÝÊÞÀ²ˆÈŠO‚»‚ê‚¼‚ê“¯‚¶")
        /// <param name="swShareSketchSeg0">õØË°²Èß°Ä²½×¸0ÔÚÝÌßÙ²Ê-‚¾‚Á‚½ê‡A²½×¸Ú×²“_</param>
        /// <param name="swShareSketchSeg1">õØË°²Èß°Ä²½×¸1ÔÚÝÌßÙ²Ê-‚¾‚Á‚½ê‡A²½×¸ï°À“_</param>
        /// <param name="lineAttribute">²½×¸‚Ì‘®«‚ðŠi”[‚´‚ê‚½¼Þ×°½¼Þª¸Ä</param>
        private SolidWorks.Interop.sldworks.SketchSegment CreateSketchFilletLine(
               SolidWorks.Interop.sldworks.ModelDoc2 swPartModel
            , SolidWorks.Interop.sldworks.SelectionMgr swSelMan
             , SketchManager swSketchMgr
            , SolidWorks.Interop.sldworks.SketchSegment swShareSketchSeg0
            , SolidWorks.Interop.sldworks.SketchSegment swShareSketchSeg1
            , double textVal
            , ref SolidWorks.Interop.sldworks.SelectData swSelData
            , LineAttribute lineAttribute) {
            // Select4 results are kept but not checked; a failed selection shows up as a null from
            // CreateFillet.
            bool boolstatus1 = false, boolstatus2 = false;
            // A new SelectData is created and handed back through the ref parameter, so the
            // caller's later Select4 calls reuse it.
            swSelData = swSelMan.CreateSelectData();

            // The first line replaces any current selection and the second is appended, so
            // CreateFillet works on exactly these two segments.
            boolstatus1 = swShareSketchSeg0.Select4(false, swSelData);
            boolstatus2 = swShareSketchSeg1.Select4(true, swSelData);

            //½¹¸Ø¸Æ‚Ì“K—p
            //SketchFilletOptions = 0,’’Ê‚Ì½¹¸Ø¸Æ‚ðì¬‚·‚é(½±²Ý²)
            SolidWorks.Interop.sldworks.SketchSegment swFilletSegRtn = swSketchMgr.CreateFillet(
                (double)textVal, 0);

            // A null result means the API made no fillet. EventStopFlg is cleared here because the
            // caller returns at once, and the error is shown before the selection is cleared.
            if (swFilletSegRtn == null) {
                EventStopFlg = false;
                Message.ShowErrorMessage(SketchFillet.DLL_NAME,Resources.MSG_001);
                swPartModel.ClearSelection2(true);
                return null;
            } else {
                // The fillet takes the caller's line attributes, so it matches the source lines or
                // the defaults chosen for differing attributes.
                swFilletSegRtn.Style = lineAttribute.Style;
                swFilletSegRtn.Width = lineAttribute.Width;
                swFilletSegRtn.Color = lineAttribute.Color;
                return swFilletSegRtn;
            }
        }

        /// <summary>
        /// ¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²‚©‚ç½¹¸Ø¸Æ‚ð‰º²æ’ü‚²‚Æì¬‚·‚éƒƒ\ƒbƒh
        /// </summary>
        /// <param name="swPartModel">¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²</param>
        private void CreateNonTrimFilletMain(SolidWorks.Interop.sldworks.ModelDoc2 swPartModel) {
            // Only a count of exactly one selected object is handled; larger counts fall through
            // all branches and do nothing.
            int getItemCount = 0;
            double radius = 0.0;
            // Pointing mode does not read the text box; radius stays 0 there because the arc is
            // sized by tangency and its dimension is driven.
            if (!chkPointingTanten.Checked){
                // On a bad radius GetRadius has already deselected, so the selection is dropped
                // without further processing.
                if (!GetRadius(ref radius)) return;
            }
            // A valid radius clears the error flag, so the next bad entry shows its message again.
            textErrorFlg = false;
            //•¡”‚Ìevent‚É‘Î‰ž‚·‚é‚½‚ß‚É•s—v‚Èevent‚ðK‚­“r’†‚Å–³Ž‹‚·‚é
            if (EventStopFlg) return;

            // Mark -1 counts selected objects of any mark; 0 happens when the user clears the
            // selection and resets all stored picks.
            getItemCount = swSelMgr.GetSelectedObjectCount2(-1);
            if (getItemCount == 0) {
                ClearSwSketchSeg();
                ClearswObjectByPointingTanten();
                swSelMgr.DeSelect(1);
            } else if (getItemCount == 1) {
                //‘I‘ð‚³‚ê‚½—p‚Ì–¼Ì‚ðŽæ“¾
                int SelectType = swSelMgr.GetSelectedObjectType3(1, -1);

                //“_w’è‚Å’¸“_Û°Ä’Þ°ÄÂÞØÀÝÄÞÌß‚ÌŠeî•ñ‚ðŠi”[
                if (chkPointingTanten.Checked) {
                    // The type is checked against the next expected slot (a point first, then
                    // lines); a wrong pick discards the whole three-object sequence.
                    if (!CheckObjectTypeByPointingTanten(SelectType)) {
                        ClearswObjectByPointingTanten();
                        swSelMgr.DeSelect(1);
                        return;
                    }
                    // The new object goes into the first empty slot, so the order of picks fixes
                    // which slot holds the point and which hold the lines.
                    for (int i = 0; i < swObjectByPointingTanten.Length; i++) {
                        if (swObjectByPointingTanten[i] == null) {
                            swObjectByPointingTanten[i] = swSelMgr.GetSelectedObject6(1, -1);
                            break;
                        }
                    }
                    // The fillet is built only after the third slot fills; a point plus one line
                    // just waits for the next pick.
                    if (swObjectByPointingTanten[2] != null) {
                        CreateFilletByPointingTanten(swPartModel, swObjectByPointingTanten);
                    }

                } else {
                    //’¸“_w’è‚Å²½×¸†‚½‚Ø²½×¸‚ÆÚÝÌßÙ²Ê-‚ª‘I‘ð‚³‚ê‚½‚Æ‚«EÚÝÌßÙ²Ê-“¯m‘I‘ð‚³‚ê‚½‚Æ‚«
                    //‚É½¹¸Ø¸Æ‚ðì¬‚·‚é‚Ù‚©‚É¼Þ×°Üº°ÄÓ°Ø‚ÌÜ¯Ş‚ÉÚÝÌßÙ²Ê-‚Í‚Å‚«‚È‚¢
                    //ÏÀŠÔ¸Þ½ÄÞÀ²
                    SketchSegment[] swShareSketchSeg = null;
                    // Outputs filled by the GetProcessInfo methods: the corner coordinates and how
                    // many lines end there.
                    double PointX = 0.0, PointY = 0.0, PointZ = 0.0;
                    int PointShareCount = 0;
                    // ret12 is false unless only the first line of a pair is held, so any other
                    // state starts from empty line slots.
                    if (!ret12) {
                        ClearSwSketchSeg();
                    }
                    // A picked sketch point is treated as the corner to fillet.
                    if (SelectType == (int)swSelectType_e.swSelSKETCHPOINTS) {
                        if (!GetProcessInfoByCorner(swPartModel, ref swShareSketchSeg
                            ,ref PointX, ref PointY, ref PointZ, ref PointShareCount)) {
                            ClearSwSketchSeg();
                            swSelMgr.DeSelect(1);
                            return;
                        }
                        // Starts as all zero fields; it is replaced only when two lines were found
                        // at the corner.
                        LineAttribute lineAttribute = new LineAttribute();
                        if ((swShareSketchSeg[0] != null) && (swShareSketchSeg[1] != null)) {
                            // When attributes differ the user is asked; any answer other than Yes
                            // aborts, and Yes continues with the defaults chosen for the differing
                            // fields.
                            if (!GetSettingLineAttribute(swShareSketchSeg[0], swShareSketchSeg[1], ref lineAttribute)) {
                                //‘®«’l‚ª“¯‚¶‚Å‚È‚©‚Á‚½Žž‚É‚Í‰½‚à‚¹‚¸I—¹
                                if (Message.ShowYesNoMessage(SketchFillet.DLL_NAME,Resources.MSG_002) != System.Windows.Forms.DialogResult.Yes) {
                                    ClearSwSketchSeg();
                                    swSelMgr.DeSelect(1);
                                    return;
                                }
                            }
                        }
                        // The radius, corner and line count go to CreateNonTrimFillet, which
                        // rejects any count other than two.
                        CreateNonTrimFillet(swPartModel, swShareSketchSeg, radius
                            , PointX, PointY, PointZ, PointShareCount, lineAttribute);
                    } else if (SelectType == (int)swSelectType_e.swSelSKETCHSEGS) {
                        //ÚÝÌßÙ²Ê-‚ª‘I‘ð‚³‚ê‚½ê‡
                        SketchSegment swSelLineSketchSegments =
                            (SketchSegment)swSelMgr.GetSelectedObject6(1, -1);
                        // Only straight lines can be paired in this mode; an arc or spline pick
                        // resets the pair.
                        if (swSelLineSketchSegments.GetType() != (int)swSketchSegments_e.swSketchLINE) {
                            Message.ShowErrorMessage(SketchFillet.DLL_NAME,Resources.MSG_003);
                            ClearSwSketchSeg();
                            swSelMgr.DeSelect(1);
                            return;
                        }

                        // The first line fills slot 0 and sets ret12; the next one fills slot 1
                        // and clears it, which completes the pair.
                        if (swSelSketchSeg[0] == null) {
                            swSelSketchSeg[0] = swSelLineSketchSegments;
                            ret12 = true;
                        } else {
                            swSelSketchSeg[1] = swSelLineSketchSegments;
                            ret12 = false;
                        }

                        // Processing starts only when both lines are present.
                        if (swSelSketchSeg[1] != null) {
                            if (!GetProcessInfoByLineSegments(swPartModel
                                , ref swShareSketchSeg, ref PointX, ref PointY, ref PointZ, ref PointShareCount)) {
                                Message.ShowErrorMessage(SketchFillet.DLL_NAME,Resources.MSG_013);
                                ClearSwSketchSeg();
                                swSelMgr.DeSelect(1);
                                return;
                            }
                            //Ú×²‚·‚é‚Ì‚É—m‚É‚ ‚é¼Þ­¯ÑŽè‚ÅÚÝÌßÙ²Ê-‚¨‚Í‚¶¯Ä(%d`%d),²½×¸,í…,¶Ù°À°Þ°×,ß°¼Þ®³ÃÞ°¼Þ¬³°ÄÞ°Ù,ØÌ×,¼Þ­ÝèŽæ“¾
                            LineAttribute lineAttribute = GetLineAttribute(swSelSketchSeg[0]);
                            CreateNonTrimFillet(swPartModel, swShareSketchSeg, radius,
                                PointX, PointY, PointZ, PointShareCount, lineAttribute);
                        }
                    } else {
                        // Selections that are neither sketch points nor sketch segments reset the
                        // line pair.
                        Message.ShowErrorMessage(SketchFillet.DLL_NAME,Resources.MSG_013);
                        ClearSwSketchSeg();
                        swSelMgr.DeSelect(1);
                    }
                }
            }
        }

        /// <summary>
        /// Empties both line slots so the next line pick fills slot 0 again.
        /// </summary>
        private void ClearSwSketchSeg() {
            for (int i = 0; i < swSelSketchSeg.Length; i++) swSelSketchSeg[i] = null;
        }

        /// <summary>
        /// Empties all three pointing slots so the next pointing pick must again be a point.
        /// </summary>
        private void ClearswObjectByPointingTanten() {
            for (int i = 0; i < swObjectByPointingTanten.Length; i++) swObjectByPointingTanten[i] = null;
        }

        /// <summary>
        /// ²½×¸2‚Âi‚·‚Å‚É²½×¸‚ªÜ°ÜÎÞØ¶‚¸‚Â‘I‘ð‚³‚ê‚Ä‚¢‚éjo°¿°Ä¼Þ­ÝèŽæ“¾
        /// </summary>
        /// <param name="swLineSketchSegments0">”²¬»²Ä²½×¸1</param>
        /// <param name="swLineSketchSegments1">”²¬»²Ä²½×¸2</param>
        private bool GetSettingLineAttribute(SketchSegment swLineSketchSegments0, SketchSegment swLineSketchSegments1,ref LineAttribute lineAttribute) {
            // Returns false if any of style, width or colour differs between the two lines;
            // lineAttribute then holds the first line's values with each differing field replaced
            // by its default.
            bool retStatus = true;
            LineAttribute lineAttributec = GetLineAttribute(swLineSketchSegments0);
            LineAttribute lineAttributes = GetLineAttribute(swLineSketchSegments1);
            // LineAttribute is a struct, so this copies the first line's values and the changes
            // below do not alter lineAttributec.
            lineAttribute = lineAttributec;
            // Example: a continuous and a hidden line of the same width and colour give the
            // default style, the shared width and colour, and a false result.
            if (lineAttributec.Style != lineAttributes.Style) {
                lineAttribute.Style = (int)swLineStyles_e.swLineDEFAULT;
                retStatus = false;
            }
            if (lineAttributec.Width != lineAttributes.Width) {
                lineAttribute.Width = (int)swLineWeights_e.swLW_NONE;
                retStatus = false;
            }
            if (lineAttributec.Color != lineAttributes.Color) {
                lineAttribute.Color = DEFAULT_COLOR;
                retStatus = false;
            }
            return retStatus;
        }

        private LineAttribute GetLineAttribute(SketchSegment swLineSketchSegment) {
            // Style and width are copied only when they match a listed enum value; anything else
            // becomes the default style or no weight, so the fillet always gets a value from these
            // lists.
            LineAttribute lineAttribute = new LineAttribute();
            //‚»‚ð‚ê‚¼‚ê‚Ì¼Þ­¯ÑŽè‚ðŠi”[
            switch (swLineSketchSegment.Style) {
                // Listed styles pass through unchanged; any other style value falls to
                // swLineDEFAULT.
                case (int)swLineStyles_e.swLineCONTINUOUS:
                case (int)swLineStyles_e.swLineHIDDEN:
                case (int)swLineStyles_e.swLinePHANTOM:
                case (int)swLineStyles_e.swLineCHAIN:
                case (int)swLineStyles_e.swLineCENTER:
                case (int)swLineStyles_e.swLineSTITCH:
                case (int)swLineStyles_e.swLineCHAINTHICK:
                case (int)swLineStyles_e.swLineDEFAULT:
                    lineAttribute.Style = swLineSketchSegment.Style;
                    break;
                default:
                    lineAttribute.Style = (int)swLineStyles_e.swLineDEFAULT;
                    break;
            }

            switch (swLineSketchSegment.Width) {
                // Listed weights pass through unchanged; any other value falls to swLW_NONE.
                case (int)swLineWeights_e.swLW_NONE:
                case (int)swLineWeights_e.swLW_THIN:
                case (int)swLineWeights_e.swLW_NORMAL:
                case (int)swLineWeights_e.swLW_THICK:
                case (int)swLineWeights_e.swLW_THICK2:
                case (int)swLineWeights_e.swLW_THICK3:
                case (int)swLineWeights_e.swLW_THICK4:
                case (int)swLineWeights_e.swLW_THICK5:
                case (int)swLineWeights_e.swLW_THICK6:
                    lineAttribute.Width = swLineSketchSegment.Width;
                    break;
                default:
                    lineAttribute.Width = (int)swLineWeights_e.swLW_NONE;
                    break;
            }
            // Colour is copied without checks; GetSettingLineAttribute substitutes DEFAULT_COLOR
            // only when the two lines disagree.
            lineAttribute.Color = swLineSketchSegment.Color;
            return lineAttribute;
        }

        /// <summary>
        /// ¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²‚©‚ç‰¼“†Çº°À°(radius)‚ÌŽæ“¾
        /// </summary>
        /// <param name="radius">¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²A²½×¸ˆÊ’Žw’è</param>
        private bool GetRadius(ref double radius) {
            double result;
            // TryParse uses the current culture; on failure result is 0, which also fails the
            // range test below.
            bool boolStatus = double.TryParse(textBox1.Text, out result);

            // Accepted range is 0.0001 to 100000 in the text box's units; the first failure shows
            // the message and sets textErrorFlg.
            if ((result < 0.0001 || result > 100000) && !textErrorFlg) {
                Message.ShowErrorMessage(SketchFillet.DLL_NAME,Resources.MSG_004);
                textErrorFlg = true;
                swSelMgr.DeSelect(1);
                return false;
            } else if (boolStatus != true && !textErrorFlg) {
                Message.ShowErrorMessage(SketchFillet.DLL_NAME,Resources.MSG_004);
                textErrorFlg = true;
                swSelMgr.DeSelect(1);
                return false;
            } else if (result < 0.0001 || result > 100000 || boolStatus != true) {
                swSelMgr.DeSelect(1);
                return false;
            } else {
                // Dividing by 1000 turns the typed value into the metre values the SolidWorks API
                // works in, e.g. "5" becomes 0.005.
                radius = (double)(result / 1000);
                return true;
            }
        }

        /// <summary>
        /// ¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²‚ÌÀÞ°À°Þ‚ð“Ç‚ÝŽæ‚éƒƒ\ƒbƒhim‚©‚çj
        /// </summary>
        /// <param name="swPartModel">¶Ù¯ÄÊ²Ý¾ÝÊÞÀ²</param>
        /// <param name="swShareSketchSeg">²½×¸‹y‚Ñ²½×¸ØÌ×</param>
        /// <param name="PointX">²½×¸ß°ÜÎÞØ±Ò°ÊßX²½Ýà°ÀÞ</param>
        /// <param name="PointY">²½×¸ß°ÜÎÞØ±Ò°ÊßY²½Ýà°ÀÞ</param>
        /// <param name="PointZ">²½×¸ß°ÜÎÞØ±Ò°ÊßZ²½Ýà°ÀÞ</param>
        /// <param name="PointShareCount">Ú×²‚³‚ê‚é²½×¸—]çŒÂ”</param>
        /// <returns></returns>
        private bool GetProcessInfoByCorner(SolidWorks.Interop.sldworks.ModelDoc2 swPartModel
            , ref SolidWorks.Interop.sldworks.SketchSegment[] swShareSketchSeg
            , ref double PointX, ref double PointY, ref double PointZ
            , ref Int32 PointShareCount) {
            //‘I‘ð‚µ‚½V²Ý¾ÝÚ²Ý‚ðŠi”[
            SolidWorks.Interop.sldworks.SketchPoint swSketchPoint = (SketchPoint)swSelMgr.GetSelectedObject6(1, -1);

            //‘I‘ð‚µ‚½V²Ý¾ÝÚ²Ý‚É­¯¸Ñ–l‹»‹‚ğ‚Í³•ÏŠ·‚ÌˆÊ’ÀW—]çˆÊ’ÀW
            PointX = 0.0; PointY = 0.0; PointZ = 0.0;
            // The picked point's coordinates become the corner that segment endpoints are compared
            // against.
            GetPointXYZ(swSketchPoint, ref PointX, ref PointY, ref PointZ);

            //0ÔÚÝÌßÙ²Êm0ÔÚÝÌßÙ²Ê—]ŠOMAX='2147483647'
            swSketchMgr = swPartModel.SketchManager;
            // Needs a sketch open for editing, because the segments are read from the active
            // sketch.
            SolidWorks.Interop.sldworks.Sketch swActiveSketch = swSketchMgr.ActiveSketch;
            SolidWorks.Interop.sldworks.SketchRelationManager swSketchRelaMgt = swActiveSketch.RelationManager;
            SolidWorks.Interop.sldworks.SketchSegment[] swActiveSketchSegs;

            // Every segment of the active sketch is read so all geometry ending at the corner can
            // be counted.
            object[] objActiveSketchSegs = (object[])swActiveSketch.GetSketchSegments();;
            swActiveSketchSegs = new SolidWorks.Interop.sldworks.SketchSegment[objActiveSketchSegs.Length];
            objActiveSketchSegs.CopyTo(swActiveSketchSegs, 0);
            int countAll = swActiveSketchSegs.Length;

            // countMatch counts segments of any listed kind ending at the corner; PointShareCount
            // counts only the lines among them.
            int countMatch = 0;
            PointShareCount = 0;
            // Sized to all segments, but only the first shareCount slots are filled, in sketch
            // order.
            swShareSketchSeg = new SolidWorks.Interop.sldworks.SketchSegment[objActiveSketchSegs.Length];
            int shareCount = 0;
            //Ú×²‚³‚ê‚éõØË°Úµ½²Ý¾ÝÊÞÀ²‚ðåˆÊŒÂ‚©‚çKÈ¸0ÔÚÝÌßÙ²Ê•ª‚²‚Æ‚ÉŒŸõ
            for (int ii = 0; ii < swActiveSketchSegs.Length; ii++) {
                Sketch swActiveSketch2 = swActiveSketchSegs[ii].GetSketch();
                double StartX = 0.0, StartY = 0.0, StartZ = 0.0, EndX = 0.0, EndY = 0.0, EndZ = 0.0;
                // Each listed segment kind reports its ends through its own helper; the start and
                // end values are then compared with the corner.
                if (swActiveSketchSegs[ii].GetType() == (int)swSketchSegments_e.swSketchARC) {
                    GetArcStartEndPointXYZ(swActiveSketchSegs[ii]
                        , ref StartX, ref StartY, ref StartZ
                        , ref EndX, ref EndY, ref EndZ);
                } else if (swActiveSketchSegs[ii].GetType() == (int)swSketchSegments_e.swSketchELLIPSE) {
                    GetEllipseStartEndPointXYZ(swActiveSketchSegs[ii]
                        , ref StartX, ref StartY, ref StartZ
                        , ref EndX, ref EndY, ref EndZ);
                } else if (swActiveSketchSegs[ii].GetType() == (int)swSketchSegments_e.swSketchLINE) {
                    GetLineStartEndPointXYZ(swActiveSketchSegs[ii]
                        , ref StartX, ref StartY, ref StartZ
                        , ref EndX, ref EndY, ref EndZ);
                } else if (swActiveSketchSegs[ii].GetType() == (int)swSketchSegments_e.swSketchPARABOLA) {
                    GetParabolaStartEndPointXYZ(swActiveSketchSegs[ii]
                        , ref StartX, ref StartY, ref StartZ
                        , ref EndX, ref EndY, ref EndZ);
                } else if (swActiveSketchSegs[ii].GetType() == (int)swSketchSegments_e.swSketchSPLINE) {
                    GetSplineStartEndPointXYZ(swActiveSketchSegs[ii]
                        , ref StartX, ref StartY, ref StartZ
                        , ref EndX, ref EndY, ref EndZ);
                }
                //Ú×²‚³‚ê‚éõØË°Úµ½²Ý¾ÝÊÞÀ²‚ÅÚ×²“_‚É¼Þ­¯ÑŽè‚Ìˆê‚Â‚ªˆê’v‚·‚éˆÊ’“_‚ÆˆêŠ„‚·‚é”
                if ((PointX == StartX && PointY == StartY && PointZ == StartZ) ||
                    (PointX == EndX && PointY == EndY && PointZ == EndZ)) {
                    // A segment counts once even if both its ends equal the corner.
                    countMatch++;
                }
            }
            //‰ÏÏ×²½‚É³•ÏŠ·‚·‚é±½»Ý¹Ù²¯ÄÀ°”‚ªÚ×²“_‚É¼Þ­¯ÑŽè‚Ìˆê‚Â‚ªˆê’v‚·‚éõØË°²Úµ½²Ý¾ÝÊÞÀ²‚æ‚è‘½‚¢
            if (countMatch >= 3) {
                Message.ShowErrorMessage(SketchFillet.DLL_NAME,Resources.MSG_005);
                return false;
            }
            //¼Þ­¯ÑŽè“¯¼‚¶“_“¯¼‚ÌÚ×²Á­¯Ä(“Á—áƒP[ƒX)Žž
            if (countMatch <= 1) {
                // Zero or one segment means the point is a free end or not an endpoint, so there
                // is no corner to round.
                Message.ShowErrorMessage(SketchFillet.DLL_NAME,Resources.MSG_006);
                return false;
            }

            // The second pass keeps only lines, because the fillet code reads both shared segments
            // as lines.
            for (int ii = 0; ii < swActiveSketchSegs.Length; ii++) {
                //Ú×²‚³‚ê‚é2‚Â‚Ì²½×¸“_õØË°Ú²Ý¾ÝÊÞÀ²‚ÆˆêV²Ý¾ÝÊÞÀ²ß°ÜÎÞØ±Ò°Ê_(V²Ý¾ÝÊÞÀ²_)‚ª“¯‚¶åˆÊ’“_‚ð’Šo
                SketchSegment swShareSketchSegTarget = swActiveSketchSegs[ii];
                //0ÔÚÝÌßÙ²ÊÚ¸
                Sketch swActiveSketch2 = swShareSketchSegTarget.GetSketch();

                //Ú×²‚³‚ê‚éõØË°Úµ½²Ý¾ÝÊÞÀ²‚ÅÚ×²“_‚É¼Þ­¯ÑŽè‚Ìˆê‚Â‚ªˆê’v‚·‚éõØË°Úµ½²Ý¾ÝÊÞÀ²‚Ì’¸“_‚ÌˆÊ’ÀW‚ðŽæ“¾
                if (swShareSketchSegTarget.GetType() == (int)swSketchSegments_e.swSketchLINE) {
                    //₩çŽæ“¾
                    double StartX = 0.0, StartY = 0.0, StartZ = 0.0, EndX = 0.0, EndY = 0.0, EndZ = 0.0;
                    GetLineStartEndPointXYZ(swShareSketchSegTarget
                        , ref StartX, ref StartY, ref StartZ
                        , ref EndX, ref EndY, ref EndZ);
                    //Ú×²‚³‚ê‚é2‚Â‚Ì²½×¸“_—]ŒÊÀ•W‚ÆõØË°Úµ½²Ý¾ÝÊÞÀ²‚Ì²½×¸ØÌ×ÀÞÀ°Àª“¯‚¶l‚¾‚Á‚½A²½×¸ÚTÃÞŠes”
                    if ((PointX == StartX && PointY == StartY && PointZ == StartZ) ||
                        (PointX == EndX && PointY == EndY && PointZ == EndZ)) {
                        // Each line ending at the corner is stored in order; with a line and an
                        // arc at the corner this yields one entry, and CreateNonTrimFillet rejects
                        // it.
                        PointShareCount++;
                        swShareSketchSeg[shareCount] = swActiveSketchSegs[ii];
                        shareCount++;

                    }
                }
            }//Ú×²‚³‚ê‚éõØË°Ú¼Þ­¯ÑŽè‚³‚ê‚éù¾²Ý¾ÝÊÞÀ²‚ÌŒŸõ—p—m²“y‚Ñˆ—Šíˆ×”²½×¸ëØ„2‚Â‚Ì²½×¸“_—]ŒÊÀ•W‚ÆõØË°Úµ½²Ý¾ÝÊÞÀ²‚Ì²½×¸•Ó
            // Returns true whenever exactly two segments meet, even if they are not both lines;
            // the line count left in PointShareCount settles it later.
            return true;
        }

        private bool GetProcessInfoByLineSegments(
            SolidWorks.Interop.sldworks.ModelDoc2 swPartModel
            , ref SolidWorks.Interop.sldworks.SketchSegment[] swShareSketchSeg
            , ref double PointX, ref double PointY, ref double PointZ, ref Int32 PointShareCount) {
            // Both slots are filled and hold lines, checked when they were picked.
            SolidWorks.Interop.sldworks.SketchLine linexXSketch1 = (SketchLine)swSelSketchSeg[0];
            SolidWorks.Interop.sldworks.SketchLine linexXSketch2 = (SketchLine)swSelSketchSeg[1];
            SolidWorks.Interop.sldworks.SketchPoint startX1 = (SketchPoint)linexXSketch1.GetStartPoint2();
            SolidWorks.Interop.sldworks.SketchPoint endX1 = (SketchPoint)linexXSketch1.GetEndPoint2();
            Double LineStartX1 = startX1.X;
            Double LineStartY1 = startX1.Y;
            Double LineStartZ1 = startX1.Z;
            Double LineEndX1 = endX1.X;
            Double LineEndY1 = endX1.Y;
            Double LineEndZ1 = endX1.Z;
            SolidWorks.Interop.sldworks.SketchPoint startX2 = (SketchPoint)linexXSketch2.GetStartPoint2();
            SolidWorks.Interop.sldworks.SketchPoint endX2 = (SketchPoint)linexXSketch2.GetEndPoint2();
            Double LineStartX2 = startX2.X;
            Double LineStartY2 = startX2.Y;
            Double LineStartZ2 = startX2.Z;
            Double LineEndX2 = endX2.X;
            Double LineEndY2 = endX2.Y;
            Double LineEndZ2 = endX2.Z;
            // The corner is reset first, so an early false return leaves it at the origin.
            PointX = 0.0;
            PointY = 0.0;
            PointZ = 0.0;

            //‘I‘ð‚µ‚½2‚Â‚Ì²½×¸Ú²Ý¾ÝÊÞÀ²“¯m‚ª¯¼ÐÏ‚¸A2‚Â‚Ì²½×¸‚Ì2Œ…‚Ì²Ý¾ÝÊÞÀ²‚Ì1‚Â‚Í”é•Š‚â‚·
            if ((LineStartX1 == LineStartX2 && LineStartY1 == LineStartY2 && LineStartZ1 == LineStartZ2 &&
                 LineEndX1 == LineEndX2 && LineEndY1 == LineEndY2 && LineEndZ1 == LineEndZ2) ||
                (LineStartX1 == LineEndX2 && LineStartY1 == LineEndY2 && LineStartZ1 == LineEndZ2 &&
                 LineEndX1 == LineStartX2 && LineEndY1 == LineStartY2 && LineEndZ1 == LineStartZ2)
                ) {
                // The same line picked twice, or two lines with the same ends in either direction,
                // give no single corner; both slots are cleared and the selection dropped.
                swSelSketchSeg[0] = null;
                swSelSketchSeg[1] = null;
                swPartModel.ClearSelection2(true);
                return false;
            } else if (LineStartX1 == LineStartX2 && LineStartY1 == LineStartY2 && LineStartZ1 == LineStartZ2) {
                // The first matching endpoint pair sets the corner, e.g. lines (0,0)-(10,0) and
                // (10,0)-(10,5) match at end of the first and start of the second, giving (10,0).
                PointX = LineStartX1;
                PointY = LineStartY1;
                PointZ = LineStartZ1;
            } else if (LineStartX1 == LineEndX2 && LineStartY1 == LineEndY2 && LineStartZ1 == LineEndZ2) {
                PointX = LineStartX1;
                PointY = LineStartY1;
                PointZ = LineStartZ1;
            } else if (LineEndX1 == LineStartX2 && LineEndY1 == LineStartY2 && LineEndZ1 == LineStartZ2) {
                PointX = LineEndX1;
                PointY = LineEndY1;
                PointZ = LineEndZ1;
            } else if (LineEndX1 == LineEndX2 && LineEndY1 == LineEndY2 && LineEndZ1 == LineEndZ2) {
                PointX = LineEndX1;
                PointY = LineEndY1;
                PointZ = LineEndZ1;
            } else {
                // Lines that share no endpoint have no corner; the pair is cleared and the caller
                // shows the error.
                swSelSketchSeg[0] = null;
                swSelSketchSeg[1] = null;
                swPartModel.ClearSelection2(true);
                return false;
            }

            //‘¼‚Ì²½×¸Ú²Ý¾ÝÊÞÀ²ÆŒð·“_‚ðõØË°‚µ‚Ä‚¢‚é²½×¸•Ó(õØË°Úµ½²Ý¾ÝÊÞÀ²)Œ”‚ðŒŸõ
            //0ÔÚÝÌßÙ²Êm0ÔÚÝÌßÙ²Ê—]ŠOMAX='2147483647'
            swSketchMgr = swPartModel.SketchManager;
            // As in the corner-point mode, the lines ending at the found corner are collected from
            // the active sketch, which must be open for editing.
            SolidWorks.Interop.sldworks.Sketch swActiveSketch = swSketchMgr.ActiveSketch;
            SolidWorks.Interop.sldworks.SketchRelationManager swSketchRelaMgt = swActiveSketch.RelationManager;
            SolidWorks.Interop.sldworks.SketchSegment[] swActiveSketchSegs;

            object[] objActiveSketchSegs = (object[])swActiveSketch.GetSketchSegments(); ;
            swActiveSketchSegs = new SolidWorks.Interop.sldworks.SketchSegment[objActiveSketchSegs.Length];
            objActiveSketchSegs.CopyTo(swActiveSketchSegs, 0);
            int countAll = swActiveSketchSegs.Length;

            int countMatch = 0;
            PointShareCount = 0;
            // Sized to all segments; only the first shareCount entries get filled.
            swShareSketchSeg = new SolidWorks.Interop.sldworks.SketchSegment[objActiveSketchSegs.Length];
            int shareCount = 0;
            //Ú×²‚³‚ê‚éõØË°Úµ½²Ý¾ÝÊÞÀ²‚ðåˆÊŒÂ‚©‚çKÈ¸0ÔÚÝÌßÙ²Ê•ª‚²‚Æ‚ÉŒŸõ
            for (int ii = 0; ii < swActiveSketchSegs.Length; ii++) {
                Sketch swActiveSketch2 = swActiveSketchSegs[ii].GetSketch();

                // Only lines are counted here, so an arc also ending at the corner does not raise
                // the count.
                if (swActiveSketchSegs[ii].GetType() == (int)swSketchSegments_e.swSketchLINE) {
                    //₩çŽæ“¾
                    SolidWorks.Interop.sldworks.SketchLine linexXSketch = (SketchLine)swActiveSketchSegs[ii];
                    SolidWorks.Interop.sldworks.SketchPoint startX = (SketchPoint)linexXSketch.GetStartPoint2();
                    SolidWorks.Interop.sldworks.SketchPoint endX = (SketchPoint)linexXSketch.GetEndPoint2();

                    //Ú×²‚³‚ê‚é2‚Â‚Ì²½×¸“_—]ŒÊÀ•W‚ÆõØË°Úµ½²Ý¾ÝÊÞÀ²‚Ì²½×¸ØÌ×ÀÞÀ°Àª“¯‚¶l‚¾‚Á‚½A²½×¸ÚTÃÞŠes”
                    Double StartX = startX.X;
                    Double StartY = startX.Y;
                    Double StartZ = startX.Z;
                    Double EndX = endX.X;
                    Double EndY = endX.Y;
                    Double EndZ = endX.Z;

                    //Ú×²‚³‚ê‚éõØË°Úµ½²Ý¾ÝÊÞÀ²‚ÅÚ×²“_‚É¼Þ­¯ÑŽè‚Ìˆê‚Â‚ªˆê’v‚·‚éõØË°Úµ½²Ý¾ÝÊÞÀ²‚Ì’¸“_‚ÌˆÊ’ÀW‚ðŽæ“¾
                    if ((PointX == StartX && PointY == StartY && PointZ == StartZ) ||
                        (PointX == EndX && PointY == EndY && PointZ == EndZ)) {
                        // The two picked lines are counted too, because they end at the corner, so
                        // a third line there raises the count to 3.
                        PointShareCount++;
                        swShareSketchSeg[shareCount] = swActiveSketchSegs[ii];
                        shareCount++;
                    }
                }
            }//•¡EÜÀÝÄÞÌß‚Éˆ—“K—pÎÞØ„2‚Â‚Ì²½×¸“_—]ŒÊÀ•W‚ÆõØË°Úµ½²Ý¾ÝÊÞÀ²‚Ì¼Þ­¯ÑŽè‚Ìˆê‚Â‚ªˆê’vÀ•W

            // Always true once a corner is found; CreateNonTrimFillet checks that exactly two
            // lines share it.
            return true;
        }

        /// <summary>
        /// ´²¼Þª²½×¸`"Á°ÙÚ×²"²½×¸½¹¸Ø¸Æ‚ÌÀÞ²½×¸ì¬ˆ—
        /// </summary>
        /// <param name="swPartModel">²½²ÀÞ¯ÊÞÌµÙ</param>
        /// <param name="swShareSketchSeg">õØË°Ú×²‚·‚é²½×¸(½¹¸Ø¸ÆÌ×‚ÅÚ×²³‚ê‚é)</param>
        /// <param name="PointX">²½×¸Ú×²“_‚ÌXÀ•W</param>
        /// <param name="PointY">²½×¸Ú×²“_‚ÌYÀ•W</param>
        /// <param name="PointZ">²½×¸Ú×²“_‚ÌZÀ•W</param>
        /// <param name="PointShareCount">²½×¸Ú×²“_‚ğ‹¤—L‚·‚éõØË°Úµ½²Ý¾ÝÊÞÀ²</param>
        private bool CreateNonTrimFillet(SolidWorks.Interop.sldworks.ModelDoc2 swPartModel
            , SolidWorks.Interop.sldworks.SketchSegment[] swShareSketchSeg
            , double textVal
            , double PointX, double PointY, double PointZ
            , Int32 PointShareCount, LineAttribute lineAttribute) {
            //EventË°¸»×Ä“r’†‚È‚Ì‚ÅÀØ¾¯ÄÀ°Ù‰ï‚¢‚©Šm”F
            if (PointShareCount == 2) {
                // Blocks the notifications raised by the Select4 calls that follow; cleared at the
                // end of this branch and by CreateSketchFilletLine on failure.
                EventStopFlg = true;
                //ƒZƒŒƒNƒVƒ‡ƒ“ŠÖ˜AÒ°¼Þ®³¨ÒÝÄÏ¯¸Ìˆø”Í§¼Þ§ïž(NULLŽw’è‰Â)
                SolidWorks.Interop.sldworks.SelectData swSelData = null;
                // The selection manager is taken from the document passed in, so this works for
                // the part and assembly paths alike.
                SolidWorks.Interop.sldworks.SelectionMgr swSelMan = (SelectionMgr)swPartModel.SelectionManager;

                //±ÝÀ²ÌÊ×²ÄÞ‚ðÚÝÌßÙ²Ê-¼Þª¸Ä‚Å“n‚·
                SolidWorks.Interop.sldworks.SketchSegment swFillet = CreateSketchFilletLine(
                    swPartModel
                    , swSelMan
                    , swSketchMgr
                    , swShareSketchSeg[0], swShareSketchSeg[1]
                    , textVal, ref swSelData, lineAttribute);
                // Nothing more is built when the fillet fails; the error has already been shown.
                if (swFillet == null) {
                    return false;
                }

                // With rdbCorner2 checked none of these runs, and the plain fillet from
                // CreateSketchFilletLine is the result.
                if (rdbCorner1.Checked) {
                    // rdbDrawingLine2 adds corner construction lines and keeps the fillet as made.
                    if (rdbDrawingLine2.Checked) {
                        CreateCornerLine(swFillet, swShareSketchSeg[0], swShareSketchSeg[1]
                            , PointX, PointY, PointZ, swSelData, swPartModel);
                    } else if (rdbDrawingLine3.Checked) {
                        // rdbDrawingLine3 rebuilds the arc as constrained construction geometry.
                        CreateFilletLine(swFillet, swShareSketchSeg[0], swShareSketchSeg[1]
                            , PointX, PointY, PointZ, swSelData, swPartModel, swSketchMgr, textVal);
                    } else {
                        // Default case (rdbDrawingLine1): the arc is rebuilt with the copied line
                        // attributes and its relations.
                        CreateArcLine(swFillet, swShareSketchSeg[0], swShareSketchSeg[1]
                            , PointX, PointY, PointZ, swSelData, swPartModel, swSketchMgr, textVal, lineAttribute);
                    }
                }
                // Releases the notification handler and clears the selection left by the relation
                // steps.
                EventStopFlg = false;
                swPartModel.ClearSelection2(true);
            } else if (PointShareCount >= 3) {
                // Three or more lines end at the corner.
                Message.ShowErrorMessage(SketchFillet.DLL_NAME,Resources.MSG_005);
                return false;
            } else {
                // Fewer than two lines end at the corner.
                Message.ShowErrorMessage(SketchFillet.DLL_NAME,Resources.MSG_006);
                return false;
            }
            return true;
        }

        private bool CreateFilletByPointingTanten(SolidWorks.Interop.sldworks.ModelDoc2 swPartModel, object[] swObjectByPointingTanten) {
            // Set for the whole method; the finally block clears it on every exit, including the
            // early returns.
            EventStopFlg = true;
            SolidWorks.Interop.sldworks.SelectionMgr swSelMan = (SelectionMgr)swPartModel.SelectionManager;
            // Uses its own sketch manager, so the swSketchMgr field is not needed in this mode.
            SolidWorks.Interop.sldworks.SketchManager swSketchMgr = swPartModel.SketchManager;
            // Slot order from CreateNonTrimFilletMain: the point first, then the two lines in pick
            // order.
            SolidWorks.Interop.sldworks.SketchPoint swApexSketchPoint = (SketchPoint)swObjectByPointingTanten[0];
            SolidWorks.Interop.sldworks.SketchSegment swLineSketchSegment1 = (SketchSegment)swObjectByPointingTanten[1];
            SolidWorks.Interop.sldworks.SketchSegment swLineSketchSegment2 = (SketchSegment)swObjectByPointingTanten[2];
            Axes endAxes1 = new Axes();
            Axes startAxes1 = new Axes();
            Axes startAxes2 = new Axes();
            Axes arcCenterAxes = new Axes();
            Axes arcEndAxes= new Axes();
            // Stays 0 for collinear lines, which is rejected below.
            short dirValue = 0;
            bool boolstatus = false;
            try {
                //“_‚ªAÚ×²‚·‚é1‚Âã‚ÌÀÞ²½×¸‚Ì2‚Â‚Ì¼Þ×°‚Ì”¼’¼‚Ì•ûŒü‚ğŠm”F‚·‚é
                if (!Check1stTanten(swApexSketchPoint, swLineSketchSegment1, swLineSketchSegment2,
                    ref startAxes1, ref startAxes2, ref endAxes1)) {
                    // The point must be an end of the first line, and the second line must
                    // continue from that line's other end.
                    Message.ShowWarningMessage(SketchFillet.DLL_NAME, TANTEN_SELECT_ORDER_WARNING);
                    return false;
                }
                // Check1stTanten maps the outputs: startAxes1 is where the arc begins, startAxes2
                // the joint of the two lines, endAxes1 the far end of the second line.
                swPartModel.ClearSelection2(true);
                dirValue = GetDirection(startAxes1, startAxes2, endAxes1);
                // 0 means the lines are collinear or a length is zero, so no turn direction
                // exists.
                if (dirValue == 0) {
                    Message.ShowWarningMessage(SketchFillet.DLL_NAME,Resources.MSG_007);
                    return false;
                }
                //ß­Ýß°ÜÎÞØ±Ò°Ê“_
                arcEndAxes.X = startAxes1.X + (endAxes1.X - startAxes2.X);
                // Arc end = begin + (far end − joint). Example: begin (0,0), joint (10,0), far end
                // (10,5) gives end (0,5) and a centre (0,2.5) halfway between the ends.
                arcEndAxes.Y = startAxes1.Y + (endAxes1.Y - startAxes2.Y);
                arcEndAxes.Z = startAxes1.Z + (endAxes1.Z - startAxes2.Z);
                arcCenterAxes.X = (startAxes1.X + arcEndAxes.X) / 2;
                arcCenterAxes.Y = (startAxes1.Y + arcEndAxes.Y) / 2;
                arcCenterAxes.Z = (startAxes1.Z + arcEndAxes.Z) / 2;
                //őגÙÕÄ²Ý¾ÝÊÞÀ²t¾ÝÄÞß°Ü
                SketchSegment swArcSegment = swSketchMgr.CreateArc(arcCenterAxes.X, arcCenterAxes.Y, arcCenterAxes.Z,
                    startAxes1.X, startAxes1.Y, startAxes1.Z, arcEndAxes.X, arcEndAxes.Y, arcEndAxes.Z, dirValue);
                // After the starting arc is created with the computed direction, it takes the
                // first line's attributes.
                LineAttribute lineAttribute = GetLineAttribute(swLineSketchSegment1);
                swArcSegment.Style = lineAttribute.Style;
                swArcSegment.Width = lineAttribute.Width;
                swArcSegment.Color = lineAttribute.Color;
                // Cleared so each relation below starts from an empty selection.
                swPartModel.ClearSelection2(true);

                //õØË°Ú½²Ý¾ÝÊÞÀ²–{‘Ì±ÝÀ
                boolstatus = swLineSketchSegment1.Select4(false, null);
                boolstatus = swArcSegment.Select4(true, null);
                // Tangency to the first line; the arc's start already lies on that line at the
                // picked point.
                swPartModel.SketchAddConstraints("sgTANGENT");
                swPartModel.ClearSelection2(true);
                //õØË°Ú½²Ý¾ÝÊÞÀ²’[“_±°Ä…
                boolstatus = swLineSketchSegment2.Select4(false, null);
                // Tangency to the second line, added with its own selection of that line and the
                // arc.
                boolstatus = swArcSegment.Select4(true, null);
                swPartModel.SketchAddConstraints("sgTANGENT");
                swPartModel.ClearSelection2(true);
                //õØË°Ú½²Ý¾ÝÊÞÀ²–{‘Ì‚Æe²Ý¾ÝÊÞÀ²‚Ì‚Ÿ‚¯Touches‚ÌÚÝÌßÙ²Ê‚ª2‚Â‚ ‚é‚Ì‚Å•K‚¸ß°¼Þ®³‹N“_‚ÆÚ×²’¸“_‚Ì±°Ä…‚ðÝÄß°Ù‚·‚é
                SketchPoint source0EndSketchPoint = GetArcEndSketchPoint(swArcSegment, startAxes1);
                boolstatus = swLineSketchSegment2.Select4(false, null);
                // Making that end coincident with the second line closes the fillet between the
                // two lines.
                boolstatus = source0EndSketchPoint.Select4(true, null);
                swPartModel.SketchAddConstraints("sgCOINCIDENT");
                //Ý¾ÝÊÞÀ²–{‘Ì‚Æ¼Þ×°‚ÉŽ©“®Ý¾1‚Âg‚¢“ü—Í‚É A2‚Â–Ú‚Ö‚Ì“ü—Í‚ÍTEXTBOX‚¾‚Æ‚È‚º‚©E‚E‚E
                SetInputDialogEnable(false);
                // The input-on-create preference was switched off just before, so adding the
                // dimension does not prompt for a value.
                swPartModel.ClearSelection2(true);
                boolstatus = swArcSegment.Select4(true, null);
                // Text is placed at the origin; the arc is the only selected item, so a radius
                // dimension results.
                DisplayDimension swDimension = (DisplayDimension)swPartModel.AddDimension2(0, 0, 0);
                Dimension swThisDimension = swDimension.GetDimension2(0);
                // Driven state makes the dimension report the radius instead of setting it, so
                // tangency and coincidence keep deciding the arc's size.
                swThisDimension.DrivenState = (int)swDimensionDrivenState_e.swDimensionDriven;
                // Turns the preference back on after the dimension exists.
                SetInputDialogEnable(true);
            } catch {
                // Any exception from the API calls ends with a general warning; the finally block
                // still resets the picks.
                Message.ShowWarningMessage(SketchFillet.DLL_NAME,Resources.MSG_008);
                return false;
            } finally {
                // Runs on success, failure and early return, so the next pointing pick always
                // starts with the point again.
                ClearswObjectByPointingTanten();
                swSelMgr.DeSelect(1);
                EventStopFlg = false;
            }
            return true;
        }

        private void SetInputDialogEnable(bool isEnable) {
            // Writes the application-wide preference for prompting a value when a dimension is
            // created; Load sets it off and pointing mode toggles it.
            swApp.SetUserPreferenceToggle((int)(swUserPreferenceToggle_e.swInputDimValOnCreate), isEnable);
        }


        private SketchPoint GetArcEndSketchPoint(SolidWorks.Interop.sldworks.SketchSegment swSketchSegmentArc,
            Axes lineBeginAxes) {
            // Returns the arc endpoint that is not at lineBeginAxes; comparison is exact on all
            // three coordinates.
            SolidWorks.Interop.sldworks.SketchArc swArc = (SketchArc)swSketchSegmentArc;
            SolidWorks.Interop.sldworks.SketchPoint swSketchPointArc1 = (SketchPoint)swArc.GetStartPoint2();
            SolidWorks.Interop.sldworks.SketchPoint swSketchPointArc2 = (SketchPoint)swArc.GetEndPoint2();
            // If the end point sits at the start coordinates the arc was stored the other way
            // round, so the start point is returned.
            if ((swSketchPointArc2.X == lineBeginAxes.X) && (swSketchPointArc2.Y == lineBeginAxes.Y) && (swSketchPointArc2.Z == lineBeginAxes.Z)) {
                return swSketchPointArc1;
            } else {
                return swSketchPointArc2;
            }
        }

        private short GetDirection(Axes filletBeginAxes, Axes linesMergeAxes, Axes lineEndAxes) {
            short dirValue = (short)0;
            // Product of the lengths of begin→joint and begin→far end, in X and Y only, so the
            // cross product below becomes the sine of the angle between them.
            double factor = Math.Sqrt(Math.Pow(linesMergeAxes.X - filletBeginAxes.X, 2) + Math.Pow(linesMergeAxes.Y - filletBeginAxes.Y, 2))
                * Math.Sqrt(Math.Pow(lineEndAxes.X - filletBeginAxes.X, 2) + Math.Pow(lineEndAxes.Y - filletBeginAxes.Y, 2));
            // Z cross product of the two vectors. Example: begin (0,0), joint (10,0), far end
            // (10,5): 10×5 − 0×10 = 50, factor 10 × 11.18 ≈ 111.8, value ≈ 0.447, result 1.
            double vectorVal = ((linesMergeAxes.X - filletBeginAxes.X) * (lineEndAxes.Y - filletBeginAxes.Y) -
                (linesMergeAxes.Y - filletBeginAxes.Y) * (lineEndAxes.X - filletBeginAxes.X)) / factor;
            // Positive means the far end lies to the left of begin→joint, returned as 1; negative
            // gives -1; zero, or NaN from a zero length, leaves 0.
            if (vectorVal > 0) {
                dirValue = 1;
            } else if (vectorVal < 0) {
                dirValue = -1;
            }
            return dirValue;
        }

        private bool Check1stTanten(SolidWorks.Interop.sldworks.SketchPoint swSketchPoint,
            SolidWorks.Interop.sldworks.SketchSegment swLineSketchSegment1,
            SolidWorks.Interop.sldworks.SketchSegment swLineSketchSegment2,
             ref  Axes filletBeginAxes,ref Axes linesMergeAxes, ref Axes lineEndAxes) {
            // Local start and end values of both lines; the ref outputs are filled from these
            // copies.
            Axes startAxes1 = new Axes();
            Axes endAxes1 = new Axes();
            Axes startAxes2 = new Axes();
            Axes endAxes2 = new Axes();

            //Ú×²‚·‚éõØË°Úµ½²Ý¾ÝÊÞÀ²1‚ÌStart¼Þ­¯ÑŽè‚Ìˆê‚Â‚ªˆê’v‚·‚éõØË°Úµ½²Ý¾ÝÊÞÀ²‚Ì’¸“_‚ÌˆÊ’ÀW‚¨‚æ‚ÑCæ“¾
            GetLineStartEndPointXYZ(swLineSketchSegment1
                , ref startAxes1.X, ref startAxes1.Y, ref startAxes1.Z
                , ref endAxes1.X, ref endAxes1.Y, ref endAxes1.Z);

            //´²¼Þªº²½×¸ÌÞ²½×¸ï°À“_‚ÆÙÒ¼ÞÅÚ×²½×¸‚ÌÞ²½×¸ØÌ×“_‚ªˆê’v‚µ‚Ä‚¢‚é’¸“_‚ÌˆÊ’ÀW‚ğ[X,Y,Z]‚É‚·‚é
            if ((swSketchPoint.X == startAxes1.X) &&
                (swSketchPoint.Y == startAxes1.Y) &&
                (swSketchPoint.Z == startAxes1.Z)) {
                // The point is the first line's start: the arc begins there and the line's end is
                // the joint.
                filletBeginAxes = startAxes1;
                linesMergeAxes = endAxes1;
            } else if ((swSketchPoint.X == endAxes1.X) &&
                (swSketchPoint.Y == endAxes1.Y) &&
                (swSketchPoint.Z == endAxes1.Z)) {
                // The point is the first line's end: the roles of its two ends are swapped.
                filletBeginAxes = endAxes1;
                linesMergeAxes = startAxes1;
            }

            //Ú×²‚·‚éõØË°Úµ½²Ý¾ÝÊÞÀ²‚ÅStart“_¶Ù¯ÄÎÞÍ߸ŞÙ¼Þª¸Ä¦Ô Í°Üº°Ä2‚Âó‚¯Žæ‚éÍ°Üº°Äğ‡
            GetLineStartEndPointXYZ(swLineSketchSegment2
                , ref startAxes2.X, ref startAxes2.Y, ref startAxes2.Z
                , ref endAxes2.X, ref endAxes2.Y, ref endAxes2.Z);

            // Equals on the Axes struct compares all three fields by value, so the joint must
            // match one of the second line's ends exactly.
            if (linesMergeAxes.Equals(startAxes2)) {
                lineEndAxes = endAxes2;
                return true;
            } else if (linesMergeAxes.Equals(endAxes2)) {
                lineEndAxes = startAxes2;
                return true;
            }
            // False when the second line does not touch the joint; if the point was not on the
            // first line at all, the outputs kept the caller's zero values.
            return false;
        }

        /// <summary>
        /// objectType“à‚É—Lˆãt‚È“à—e‚ª“ü‚Á‚Ä‚¢‚é‚©‚ð”»’è
        /// </summary>
        /// <param name="selectedObjectType"></param>
        /// <returns></returns>
        private bool CheckObjectTypeByPointingTanten(int selectedObjectType) {
            // An empty first slot means the next pick must be a sketch point.
            if (swObjectByPointingTanten[0] == null) {
                if (selectedObjectType == (int)swSelectType_e.swSelSKETCHPOINTS) return true;
            } else {
                // After the point, only sketch line segments are accepted, for both the second and
                // third picks.
                if (selectedObjectType == (int)swSelectType_e.swSelSKETCHSEGS) {
                    SolidWorks.Interop.sldworks.SketchSegment sketchSeg = (SketchSegment)swSelMgr.GetSelectedObject6(1, -1);
                    if (sketchSeg.GetType() == (int)swSketchSegments_e.swSketchLINE) return true;
                }
            }
            // Any other pick shows the order warning; the caller then clears all three slots.
            Message.ShowWarningMessage(SketchFillet.DLL_NAME,TANTEN_SELECT_ORDER_WARNING);
            return false;
        }

        /// <summary>
        /// Every new selection in the part document runs the main handler.
        /// </summary>
        private int swPart_NewSelectionNotify() {
            CreateNonTrimFilletMain((ModelDoc2)swPart);
            return 0;
        }

        /// <summary>
        /// Same for an assembly document.
        /// </summary>
        private int swAssem_NewSelectionNotify() {
            CreateNonTrimFilletMain((ModelDoc2)swAssem);
            return 0;
        }

        private void btnEnd_Click(object sender, EventArgs e) {
            //Š±—·¯ÄÞÊÞ²¹¸À°Ù‰ï󵝌å‚ÉÀ°Ù‰ï󵝐惂¼ÞÙ,ÜÆ¼Þ×°½¼Þª¸Ä‚É¯Ä
            Close();
        }

        /// <summary>
        /// Checking rdbCorner1 enables the three drawing-line options; clearing it disables them
        /// and checks rdbCorner2.
        /// </summary>
        private void rdbCorner1_CheckedChanged(object sender, EventArgs e) {
            if (rdbCorner1.Checked) {
                rdbDrawingLine1.Enabled = true;
                rdbDrawingLine2.Enabled = true;
                rdbDrawingLine3.Enabled = true;
                // Setting rdbCorner2 raises its handler, which sets rdbCorner1 to the value it
                // already has, so no further event follows and the pair cannot loop.
                rdbCorner2.Checked = false;
            } else {
                rdbDrawingLine1.Enabled = false;
                rdbDrawingLine2.Enabled = false;
                rdbDrawingLine3.Enabled = false;
                rdbCorner2.Checked = true;
            }
        }

        /// <summary>
        /// ²×³ÂÉ”½¹¸Ø¸Æ‚ÌÚ×²‘Î—ÞÝÄß°Ù‚Ìƒ‰ƒWƒIƒ{ƒ^ƒ“
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbCorner2_CheckedChanged(object sender, EventArgs e) {
            // Keeps rdbCorner1 the opposite of this button, which in turn updates the drawing-line
            // options.
            if (rdbCorner2.Checked) {
                rdbCorner1.Checked = false;
            } else {
                rdbCorner1.Checked = true;
            }
        }

        private void CreateSketchFillet_Load(object sender, EventArgs e) {
            // Keeps the panel in front of the SolidWorks window while the user picks geometry.
            TopMost = true;
            // Needs swModel and swApp set before loading; the selection manager fetched here
            // serves all later handlers.
            swSelMgr = (SelectionMgr)swModel.SelectionManager;
            swSelMgr.EnableSelection = true;
            // Turns off the value prompt on dimension creation, so the radius dimensions added by
            // the fillet steps do not open input boxes.
            swApp.SetUserPreferenceToggle((int)(swUserPreferenceToggle_e.swInputDimValOnCreate), false);
            // Starts with an empty selection so the first pick is handled as a fresh sequence.
            swModel.ClearSelection2(true);
        }

        /// <summary>
        /// ’¸“_w’è‚Ì“ü—Í“™‚ÌÏÈÀÝÄÞÌß‚ÌƒuƒŒ‚ÌÅ~³×‚·‚é
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPointingTanten_CheckedChanged(object sender, EventArgs e) {
            // Pointing mode disables the radius box and both option groups, since that mode uses
            // neither.
            bool isEnable = chkPointingTanten.Checked ? false: true;
            textBox1.Enabled = isEnable;
            groupBox2.Enabled = isEnable;
            groupBox1.Enabled = isEnable;
            // Stored line picks and the current selection are dropped when the mode changes; the
            // pointing slots are not cleared here.
            ClearSwSketchSeg();
            swSelMgr.DeSelect(1);
        }

        /// <summary>
        /// Standard designer disposal; components holds items the designer created, and the base
        /// class disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: rdbCorner1 and rdbDrawingLine1 start checked, so by default the fillet
        /// is rebuilt by CreateArcLine; texts and positions come from the form's resources.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateSketchFillet));
            this.filletR = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.rdbCorner1 = new System.Windows.Forms.RadioButton();
            this.rdbCorner2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbDrawingLine3 = new System.Windows.Forms.RadioButton();
            this.rdbDrawingLine2 = new System.Windows.Forms.RadioButton();
            this.rdbDrawingLine1 = new System.Windows.Forms.RadioButton();
            this.btnEnd = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkPointingTanten = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // filletR
            resources.ApplyResources(this.filletR, "filletR");
            this.filletR.Name = "filletR";
            // textBox1
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // rdbCorner1
            resources.ApplyResources(this.rdbCorner1, "rdbCorner1");
            this.rdbCorner1.Checked = true;
            this.rdbCorner1.Name = "rdbCorner1";
            this.rdbCorner1.TabStop = true;
            this.rdbCorner1.UseVisualStyleBackColor = true;
            this.rdbCorner1.CheckedChanged += new System.EventHandler(this.rdbCorner1_CheckedChanged);
            // rdbCorner2
            resources.ApplyResources(this.rdbCorner2, "rdbCorner2");
            this.rdbCorner2.Name = "rdbCorner2";
            this.rdbCorner2.UseVisualStyleBackColor = true;
            this.rdbCorner2.CheckedChanged += new System.EventHandler(this.rdbCorner2_CheckedChanged);
            // groupBox1
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.rdbDrawingLine3);
            this.groupBox1.Controls.Add(this.rdbDrawingLine2);
            this.groupBox1.Controls.Add(this.rdbDrawingLine1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // rdbDrawingLine3
            resources.ApplyResources(this.rdbDrawingLine3, "rdbDrawingLine3");
            this.rdbDrawingLine3.Name = "rdbDrawingLine3";
            this.rdbDrawingLine3.TabStop = true;
            this.rdbDrawingLine3.UseVisualStyleBackColor = true;
            // rdbDrawingLine2
            resources.ApplyResources(this.rdbDrawingLine2, "rdbDrawingLine2");
            this.rdbDrawingLine2.Name = "rdbDrawingLine2";
            this.rdbDrawingLine2.TabStop = true;
            this.rdbDrawingLine2.UseVisualStyleBackColor = true;
            // rdbDrawingLine1
            resources.ApplyResources(this.rdbDrawingLine1, "rdbDrawingLine1");
            this.rdbDrawingLine1.Checked = true;
            this.rdbDrawingLine1.Name = "rdbDrawingLine1";
            this.rdbDrawingLine1.TabStop = true;
            this.rdbDrawingLine1.UseVisualStyleBackColor = true;
            // btnEnd
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // groupBox2
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.rdbCorner2);
            this.groupBox2.Controls.Add(this.rdbCorner1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // chkPointingTanten
            resources.ApplyResources(this.chkPointingTanten, "chkPointingTanten");
            this.chkPointingTanten.Name = "chkPointingTanten";
            this.chkPointingTanten.UseVisualStyleBackColor = true;
            this.chkPointingTanten.CheckedChanged += new System.EventHandler(this.chkPointingTanten_CheckedChanged);
            // CreateSketchFillet
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkPointingTanten);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.filletR);
            this.Controls.Add(this.groupBox2);
            this.Name = "CreateSketchFillet";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CreateSketchFillet_FormClosed);
            this.Load += new System.EventHandler(this.CreateSketchFillet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Plain coordinate triple; as a struct it is copied on assignment, and Equals compares X,
        /// Y and Z by value.
        /// </summary>
        private struct Axes {
            public double X;
            public double Y;
            public double Z;
        }

        /// <summary>
        /// Style, width and colour applied to a new fillet arc; default-constructed it holds zeros
        /// in all three fields.
        /// </summary>
        private struct LineAttribute {
            public int Style;
            public int Width;
            public int Color;
        }
    }
}
