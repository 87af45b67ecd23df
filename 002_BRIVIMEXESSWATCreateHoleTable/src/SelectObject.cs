/*
 * Runs one pick in an open SolidWorks drawing: a drawing view, a datum tag, or the edge of a
 * hole-wizard hole, as chosen by the ObjectType given to the constructor. The caller sets the view
 * name, hole type, note text and datum names through the write-only properties before the form
 * loads. Load reads them to choose the prompt, the hole standard and type, and the selection
 * filter, and then subscribes to the drawing's user-selection notification. Each pick is checked
 * there; a good one fills the result fields, raises Committed and closes the form. Any close, by a
 * pick or by Cancel, unsubscribes, puts back the user's selection filters and raises Finished,
 * after which the caller reads the results through the getters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    public partial class SelectObject : Form
    {
        /// <summary>
        /// Chooses the prompt text, the selection filter and the check applied to a pick.
        /// </summary>
        public enum ObjectType
        {
            View,       // 図面ビュー
            Datum,      // データム
            Hole,       // 穴
        }

        /// <summary>
        /// Application given to the constructor; its active document is read at Load and its
        /// selection filters are changed while the form is open.
        /// </summary>
        private SldWorks swApp = null;
        /// <summary>
        /// The active document seen as a drawing; its selection notification is subscribed at Load
        /// and removed at close.
        /// </summary>
        private DrawingDoc swDDoc = null;
        private ModelDoc2 swDoc = null;
        private Form owner = null;
        /// <summary>
        /// Fixed for the life of the form; every mode-dependent branch tests it.
        /// </summary>
        private ObjectType type;

        /// <summary>
        /// The view that datum and hole picks must lie in, and the view the number note is placed
        /// in.
        /// </summary>
        private string viewName = "";

        /// <summary>
        /// Compared by SetHoletype against the hole type names of CreateHoleTable.
        /// </summary>
        private string holeTypeName = "";
        /// <summary>
        /// Text of the note put beside a picked hole.
        /// </summary>
        private string renban = "";
        /// <summary>
        /// Labels of the two datum tags the hole's distances are measured from.
        /// </summary>
        private string datum1Name = "";
        private string datum2Name = "";

        /// <summary>
        /// Set at Load by SetHoletype; a picked hole's wizard Standard2 and FastenerType2 must
        /// equal this pair.
        /// </summary>
        private int selStandard;                                // 規格
        private int selType;                                    // タイプ

        /// <summary>
        /// The hole fields below are filled by GetItemValue from the accepted hole's wizard data:
        /// lengths in millimetres, angles in degrees.
        /// </summary>
        private int holeStandard;                               // 穴規格
        private int holeFastenerType;                           // 穴タイプ
        private string holeFastenerSize = "";                   // サイズ
        private double holeTapDrillDiameter;                    // 径
        private double holeDrillAngle;                          // 角度
        private int holeEndCondition;                           // 穴深さ
        private double holeTapDrillDepth;                       // 深さ
        private double holeThreadDepth;                         // ねじ山の深さ
        private double holeNearCounterSinkDiameter;             // 座ぐり径
        private double holeNearCounterSinkAngle;                // 座ぐり角度
        private int holeHoleFit;                                // 公差
        private double holeHoleDiameter;                        // 公差/精度径
        private double holeHoleDepth;                           // 公差/精度深さ

        /// <summary>
        /// Sheet coordinates of the hole's centre in metres, as ToSheet gives them.
        /// </summary>
        private double holeCoodinateX;                          // 座標値X
        private double holeCoodinateY;                          // 座標値Y
        /// <summary>
        /// Sheet x or y of the datum edge last found by GetDatumDistance.
        /// </summary>
        private double coodinateDatumX;                         // 座標値-ダッシュ径X
        private double coodinateDatumY;                         // 座標値-ダッシュ径Y
        /// <summary>
        /// View scale as a decimal, e.g. 0.5 for a half-size view; sheet lengths are divided by it
        /// to get model lengths.
        /// </summary>
        private double drawScale;                               // 尺度

        /// <summary>
        /// Model millimetres from each datum, 0 when the datum is not found; the same values are
        /// also read through DistanceDatum1 and DistanceDatum2.
        /// </summary>
        public double distanceDatum1 = 0;                       // データム１距離
        public double distanceDatum2 = 0;                       // データム２距離

        /// <summary>
        /// Set only for the countersink-style fastener types in GetItemValue; for other holes they
        /// stay 0.
        /// </summary>
        private double counterSinkDiameter;                     // 座ぐり径
        private double counterSinkAngle;                        // 座ぐり角度
        private double headClearance;                           // ヘッド クリアランス

        /// <summary>
        /// Name of the view the accepted pick was in; set for every kind of pick.
        /// </summary>
        private string selViewName = "";                        // 選択ビュー名
        private string selDatumName = "";                       // 選択データム
        /// <summary>
        /// "X" or "Y" as GetDatumPosition decides, or empty when the datum was not found.
        /// </summary>
        private string datum1Type = "";                         // データムタイプ1
        private string datum2Type = "";                         // データムタイプ2

        private string featName = "";                           // フィーチャ名
        /// <summary>
        /// Sheet position of the number note as text, formatted by double.ToString in the current
        /// culture.
        /// </summary>
        private string getPointX = "";                          // X座標
        private string getPointY = "";                          // Y座標

        /// <summary>
        /// One-entry filter lists, one per ObjectType, turned on at Load and off at close.
        /// </summary>
        private int[] selectionFiltersEdge = new int[] { (int)swSelectType_e.swSelEDGES };
        private int[] selectionFiltersView = new int[] { (int)swSelectType_e.swSelDRAWINGVIEWS };
        private int[] selectionFiltersDatum = new int[] { (int)swSelectType_e.swSelDATUMTAGS };
        /// <summary>
        /// A one-element array holding zero, saved in place of the filter list when the application
        /// reports none.
        /// </summary>
        private int[] selectionFiltersNothing = new int[1];
        /// <summary>
        /// The user's filter list and apply flag as found at Load, put back by
        /// UnsetSelectionFilters.
        /// </summary>
        private int[] restoreSelectionFilters;

        private bool restoreApplySelectionFilter;

        /// <summary>
        /// Committed is raised only after an accepted pick, before the form closes; Finished is
        /// raised on every close, so a Finished with no Committed before it means no pick was
        /// accepted.
        /// </summary>
        public event CommitEventHandler Committed;
        public event FinishEventHandler Finished;

        private IContainer components;
        private Button btnCancel;
        private Label lblMsg;

        /// <summary>
        /// Raised from the selection handler before Close, so subscribers read the results before
        /// Finished arrives.
        /// </summary>
        protected void OnCommit(System.EventArgs e)
        {
            if (this.Committed != null)
                this.Committed(this, e);
        }

        /// <summary>
        /// Called from the FormClosed handler with its FormClosedEventArgs, after the filters are
        /// restored.
        /// </summary>
        protected void OnFinish(System.EventArgs e)
        {
            if (this.Finished != null)
                this.Finished(this, e);
        }

        /// <summary>
        /// Only stores its arguments; the active document is not read until Load, so the properties
        /// can still be set in between.
        /// </summary>
        public SelectObject(Form _owner, ObjectType _type, SldWorks _swApp)
        {
            this.owner = _owner;
            this.type = _type;
            this.swApp = _swApp;
            InitializeComponent();
        }

        /// <summary>
        /// Closing runs SelectObject_FormClesed, which restores the filters and raises Finished
        /// with no Committed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Says what to pick, lets only that kind be selected and waits for the user's pick in the
        /// drawing.
        /// </summary>
        private void SelectObject_Load(object sender, EventArgs e)
        {
            // The active document must be a drawing; the DrawingDoc cast is needed for the
            // selection event.
            swDoc = (ModelDoc2)swApp.ActiveDoc;
            swDDoc = (DrawingDoc)swDoc;
            if (type == ObjectType.View)
                lblMsg.Text = Properties.Resources.lblMsg1;
            else if (type == ObjectType.Datum)
                lblMsg.Text = Properties.Resources.lblMsg2;
            else
                lblMsg.Text = Properties.Resources.lblMsg3;
            // SetHoletype runs before any pick can arrive, so HoleTypeName must already be set; a
            // name it does not know leaves both codes at 0.
            SetHoletype();
            SetSelectionFilters();
            // Clears any earlier selection so the first object read in the handler is the user's
            // new pick.
            swDoc.ClearSelection2(true);
            // Subscribed only here; the handler is removed again in SelectObject_FormClesed.
            swDDoc.UserSelectionPostNotify += swDDoc_UserSelectionPostNotify;
        }

        /// <summary>
        /// Removes the handler so later picks in the drawing no longer reach this form, then
        /// restores the user's filters and raises Finished.
        /// </summary>
        private void SelectObject_FormClesed(object sender, FormClosedEventArgs e)
        {
            swDDoc.UserSelectionPostNotify -= swDDoc_UserSelectionPostNotify;
            UnsetSelectionFilters();
            OnFinish(e);
        }

        /// <summary>
        /// Takes the user's pick: a view, a datum tag of the view, or the edge of a hole of the
        /// view. A hole must be of the template's standard and type; its wizard data and its
        /// distances from the two datums (model millimetres) are kept, and a note with its number
        /// is put beside it. A pick that does not fit is refused and the form waits for another.
        /// </summary>
        private int swDDoc_UserSelectionPostNotify()
        {
            // Reads the first selected object and the drawing view it lies in; if either is
            // missing nothing is done and the form keeps waiting.
            SelectionMgr swSelMgr = (SelectionMgr)swDoc.SelectionManager;
            object selObj = swSelMgr.GetSelectedObject6(1, -1);
            View swView = (View)swSelMgr.GetSelectedObjectsDrawingView2(1, -1);
            if (selObj == null || swView == null)
            {
                return 0;
            }
            // View picks skip both branches below and are accepted as they are; datum and hole
            // picks must also lie in viewName.
            if (type == ObjectType.Datum)
            {
                if (!(selObj is DatumTag) || swView.Name != viewName)
                {
                    Common.Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Properties.Resources.MSG_027);
                    // Clearing lets the next click start a fresh selection, read again at index 1.
                    swDoc.ClearSelection2(true);
                    return 0;
                }
                selDatumName = ((DatumTag)selObj).GetLabel();
            }
            else if (type == ObjectType.Hole)
            {
                // A pick that is not an edge, or an edge of no hole wizard feature, is refused
                // here.
                Feature swFeat = selObj is Edge ? GetHoleFeature((Edge)selObj) : null;
                if (swFeat == null || swView.Name != viewName)
                {
                    Common.Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Properties.Resources.MSG_028);
                    swDoc.ClearSelection2(true);
                    return 0;
                }
                // The pair set by SetHoletype must match, so only holes of the chosen standard and
                // type are accepted.
                WizardHoleFeatureData2 swWizHole = (WizardHoleFeatureData2)swFeat.GetDefinition();
                if (swWizHole.Standard2 != selStandard || swWizHole.FastenerType2 != selType)
                {
                    Common.Message.ShowWarningMessage(CreateHoleTable.DLL_NAME, Properties.Resources.MSG_013);
                    swDoc.ClearSelection2(true);
                    return 0;
                }
                // Order matters from here: drawScale and the hole's sheet position must be set
                // before GetDatumDistance, which subtracts the datum from the hole and divides by
                // the scale.
                GetItemValue(swWizHole);
                featName = swFeat.Name;
                drawScale = swView.ScaleDecimal;
                double[] holePoint = GetHolePosition(swApp, swView, (Edge)selObj);
                holeCoodinateX = holePoint[0];
                holeCoodinateY = holePoint[1];
                // Each call also writes coodinateDatumX or coodinateDatumY and the datum's type; a
                // datum not found gives 0 mm and an empty type.
                distanceDatum1 = GetDatumDistance(swView, datum1Name, ref datum1Type);
                distanceDatum2 = GetDatumDistance(swView, datum2Name, ref datum2Type);
                // The returned point and the note both use the centre moved by NOTE_OFFSET, e.g. a
                // centre at (0.120, 0.080) on the sheet gives a note at (0.123, 0.083).
                getPointX = (holeCoodinateX + NOTE_OFFSET).ToString();
                getPointY = (holeCoodinateY + NOTE_OFFSET).ToString();
                // AddNote activates viewName first, so the note is placed in that view.
                AddNote(swDoc, viewName, renban, holeCoodinateX + NOTE_OFFSET, holeCoodinateY + NOTE_OFFSET);
            }
            selViewName = swView.Name;
            // Clears the pick, raises Committed while the results are set, then closes, which in
            // turn raises Finished.
            swDoc.ClearSelection2(true);
            OnCommit(EventArgs.Empty);
            Close();
            return 0;
        }

        /// <summary>
        /// Distance of the picked hole from a datum, in model millimetres: along X from an X
        /// datum, along Y from a Y datum, positive to the right and upwards.
        /// </summary>
        private double GetDatumDistance(View swView, string datumName, ref string datumType)
        {
            double position;
            // GetDatumPosition finds the tag and tells whether it measures along X or Y.
            if (!GetDatumPosition(swApp, swView, datumName, out datumType, out position))
            {
                // A datum not found in the view leaves coodinateDatumX and coodinateDatumY
                // untouched and gives 0.
                return 0;
            }
            if (datumType == "X")
            {
                coodinateDatumX = position;
                // Example: hole at sheet x 0.150, X datum at 0.100, scale 0.5: (0.150 - 0.100) /
                // 0.5 * 1000 = 100 mm.
                return (holeCoodinateX - position) / drawScale * 1000;
            }
            // Any type other than "X" is treated as a Y datum.
            coodinateDatumY = position;
            return (holeCoodinateY - position) / drawScale * 1000;
        }

        /// <summary>
        /// Where a number note goes, on the sheet, from the hole's centre (metres, up and right).
        /// </summary>
        internal const double NOTE_OFFSET = 0.003;

        /// <summary>
        /// Finds a datum tag of the view by its label. A tag on an edge running up the view marks
        /// an X datum, whose sheet x is given; any other marks a Y datum, whose sheet y is given.
        /// </summary>
        internal static bool GetDatumPosition(SldWorks app, View swView, string datumName, out string datumType, out double position)
        {
            // Defaults returned when no tag has the label or the matching tag is not on a straight
            // edge.
            datumType = "";
            position = 0;
            // Only the first tag with the label decides; later tags with the same label are never
            // reached.
            foreach (Annotation swAnn in (object[])swView.GetAnnotations())
            {
                if (swAnn.GetType() != (int)swAnnotationType_e.swDatumTag || ((DatumTag)swAnn.GetSpecificAnnotation()).GetLabel() != datumName)
                {
                    continue;
                }
                object[] entities = (object[])swAnn.GetAttachedEntities3();
                // The tag must be attached to an edge whose curve is a line; a tag on anything
                // else gives false.
                Curve swCurve = entities.Length > 0 && entities[0] is Edge ? (Curve)((Edge)entities[0]).GetCurve() : null;
                if (swCurve == null || !swCurve.IsLine())
                {
                    return false;
                }
                // LineParams starts with a root point and then a direction; only the root point is
                // moved onto the sheet.
                double[] line = (double[])swCurve.LineParams;
                double[] root = ToSheet(app, swView, line);
                // The direction's x and y are compared as the curve gives them, in model space;
                // e.g. a direction (0, 1, 0) makes an X datum, while (1, 0, 0) or an equal split
                // such as (0.7, 0.7, 0) makes a Y datum.
                if (Math.Abs(line[4]) > Math.Abs(line[3]))
                {
                    datumType = "X";
                    position = root[0];
                }
                else
                {
                    datumType = "Y";
                    position = root[1];
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The centre of a hole's edge on the sheet.
        /// </summary>
        internal static double[] GetHolePosition(SldWorks app, View swView, Edge swEdge)
        {
            // CircleParams begins with the circle's centre, which ToSheet takes from its first
            // three values.
            return ToSheet(app, swView, (double[])((Curve)swEdge.GetCurve()).CircleParams);
        }

        /// <summary>
        /// A model point (the first three values) on the sheet, through the view's transform.
        /// </summary>
        private static double[] ToSheet(SldWorks app, View swView, double[] modelPoint)
        {
            // The point is multiplied by the view's model-to-view transform; the callers use the
            // first two values of the result as sheet x and y.
            MathUtility swMathUtil = (MathUtility)app.GetMathUtility();
            MathPoint swPoint = (MathPoint)swMathUtil.CreatePoint(new double[] { modelPoint[0], modelPoint[1], modelPoint[2] });
            return (double[])((MathPoint)swPoint.MultiplyTransform(swView.ModelToViewTransform)).ArrayData;
        }

        /// <summary>
        /// The hole wizard feature that made the edge, or null.
        /// </summary>
        internal static Feature GetHoleFeature(Edge swEdge)
        {
            // Checks the edge's adjacent faces in turn and returns the first whose feature
            // definition is hole wizard data.
            foreach (Face2 swFace in (object[])swEdge.GetTwoAdjacentFaces2())
            {
                Feature swFeat = (Feature)swFace.GetFeature();
                if (swFeat != null && swFeat.GetDefinition() is WizardHoleFeatureData2)
                {
                    return swFeat;
                }
            }
            return null;
        }

        /// <summary>
        /// Puts a note with the text at a point of the sheet, in the view.
        /// </summary>
        internal static void AddNote(ModelDoc2 swModel, string noteView, string text, double x, double y)
        {
            ((DrawingDoc)swModel).ActivateView(noteView);
            // InsertNote places the note in the view activated above; SetPosition then moves it to
            // the given sheet point with z 0.
            Note swNote = swModel.InsertNote(text);
            ((Annotation)swNote.GetAnnotation()).SetPosition(x, y, 0);
        }

        /// <summary> 選択フィルタを設定する </summary>
        private void SetSelectionFilters()
        {
            // Saves the user's apply flag and filter list so UnsetSelectionFilters can put them
            // back.
            restoreApplySelectionFilter = swApp.GetApplySelectionFilter();
            object restoreFilters = swApp.GetSelectionFilters();
            // DBNull means no filter list was set; a one-element zero array is kept instead.
            if (restoreFilters == System.DBNull.Value)
            {
                restoreSelectionFilters = selectionFiltersNothing;
            }
            else
            {
                restoreSelectionFilters = (int[])restoreFilters;
            }

            // If filters were being applied, the user's filters are turned off first so only this
            // form's filter is active.
            if (restoreApplySelectionFilter)
            {
                swApp.SetSelectionFilters(restoreSelectionFilters, false);
                swApp.SetApplySelectionFilter(false);
            }

            // Filtering is then switched on with only the one select type for this mode.
            swApp.SetApplySelectionFilter(true);

            if (type == ObjectType.View)
                swApp.SetSelectionFilters(selectionFiltersView, true);
            else if (type == ObjectType.Datum)
                swApp.SetSelectionFilters(selectionFiltersDatum, true);
            else
                swApp.SetSelectionFilters(selectionFiltersEdge, true);
        }

        /// <summary> 選択フィルタを解除する </summary>
        private void UnsetSelectionFilters()
        {
            // Mirrors SetSelectionFilters and relies on the fields it saved: turns off this form's
            // filter and filtering, then turns filtering back on with the saved list only if the
            // user had it on at Load.
            if (type == ObjectType.View)
                swApp.SetSelectionFilters(selectionFiltersView, false);
            else if (type == ObjectType.Datum)
                swApp.SetSelectionFilters(selectionFiltersDatum, false);
            else
                swApp.SetSelectionFilters(selectionFiltersEdge, false);

            swApp.SetApplySelectionFilter(false);

            if (restoreApplySelectionFilter)
            {
                swApp.SetApplySelectionFilter(true);
                swApp.SetSelectionFilters(restoreSelectionFilters, true);
            }
        }

        /// <summary> 穴タイプを設定する </summary>
        private void SetHoletype()
        {
            // Maps the hole type name to the wizard standard and fastener type numbers that a hole
            // pick must match; names are compared by exact string equality, the first match wins,
            // and a name that matches none leaves both at 0.
            if (holeTypeName == CreateHoleTable.JIS_TAPPED_HOLE)
            {
                selStandard = 9;
                selType = 164;
            }
            else if (holeTypeName == CreateHoleTable.JIS_BOTTOMING_TAPPED)
            {
                selStandard = 9;
                selType = 163;
            }
            else if (holeTypeName == CreateHoleTable.JIS_STRAIGHT_PIPE_TAPPED)
            {
                selStandard = 9;
                selType = 165;
            }
            else if (holeTypeName == CreateHoleTable.ISO_TAPPED_HOLE)
            {
                selStandard = 8;
                selType = 147;
            }
            else if (holeTypeName == CreateHoleTable.ISO_BOTTOMING_TAPPED)
            {
                selStandard = 8;
                selType = 146;
            }
            else if (holeTypeName == CreateHoleTable.ISO_STRAIGHT_PIPE_TAPPED)
            {
                selStandard = 8;
                selType = 148;
            }
            else if (holeTypeName == CreateHoleTable.JIS_SCREW_CLEARANCES)
            {
                selStandard = 9;
                selType = 161;
            }
            else if (holeTypeName == CreateHoleTable.JIS_TAP_DRILLS)
            {
                selStandard = 9;
                selType = 162;
            }
            else if (holeTypeName == CreateHoleTable.JIS_DRILL_SIZES)
            {
                selStandard = 9;
                selType = 160;
            }
            else if (holeTypeName == CreateHoleTable.ISO_SCREW_CLEARANCES)
            {
                selStandard = 8;
                selType = 144;
            }
            else if (holeTypeName == CreateHoleTable.ISO_TAP_DRILLS)
            {
                selStandard = 8;
                selType = 145;
            }
            else if (holeTypeName == CreateHoleTable.ISO_DRILL_SIZES)
            {
                selStandard = 8;
                selType = 143;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_TAPPED_HOLE)
            {
                selStandard = 0;
                selType = 27;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_BOTTOMING_TAPPED)
            {
                selStandard = 0;
                selType = 26;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_STRAIGHT_PIPE_TAPPED)
            {
                selStandard = 0;
                selType = 28;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_SCREW_CLEARANCES)
            {
                selStandard = 0;
                selType = 22;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_TAP_DRILLS)
            {
                selStandard = 0;
                selType = 23;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_ALL_DRILL)
            {
                selStandard = 0;
                selType = 18;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_PIPE_TAP)
            {
                selStandard = 0;
                selType = 21;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_FRANCTIONAL_DRILL)
            {
                selStandard = 0;
                selType = 19;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_NUMBER_DRILL)
            {
                selStandard = 0;
                selType = 24;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_LETTER_DRILL)
            {
                selStandard = 0;
                selType = 20;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_HELICOIL_TAP)
            {
                selStandard = 0;
                selType = 17;
            }
            else if (holeTypeName == CreateHoleTable.JIS_CROSS_CTSK_P4)
            {
                // The names from here on give exactly the type numbers that GetItemValue treats as
                // countersink holes.
                selStandard = 9;
                selType = 159;
            }
            else if (holeTypeName == CreateHoleTable.JIS_CROSS_CTSK_P2)
            {
                selStandard = 9;
                selType = 158;
            }
            else if (holeTypeName == CreateHoleTable.ISO_CTSK_ISO_7047)
            {
                selStandard = 8;
                selType = 142;
            }
            else if (holeTypeName == CreateHoleTable.ISO_CTSK_ISO_10642)
            {
                selStandard = 8;
                selType = 140;
            }
            else if (holeTypeName == CreateHoleTable.ISO_CTSK_ISO_7046)
            {
                selStandard = 8;
                selType = 141;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_OVAL_HEAD)
            {
                selStandard = 0;
                selType = 16;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_FLAT_HEAD_100)
            {
                selStandard = 0;
                selType = 14;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_FLAT_HEAD_82)
            {
                selStandard = 0;
                selType = 15;
            }
            else if (holeTypeName == CreateHoleTable.AnsiInch_SOCKET_SCREW)
            {
                selStandard = 0;
                selType = 13;
            }
        }

        /// <summary>
        /// Copies the accepted hole's wizard values into the fields the caller reads, lengths from
        /// metres to millimetres and angles from radians to degrees, most of them rounded half away
        /// from zero; e.g. a tap drill diameter of 0.0085 becomes 8.5 and a drill angle of 2π/3
        /// becomes 120.
        /// </summary>
        private void GetItemValue(WizardHoleFeatureData2 swWizHole)
        {
            // 穴規格
            holeStandard = swWizHole.Standard2;
            // 穴タイプ
            holeFastenerType = swWizHole.FastenerType2;
            // 穴サイズ
            holeFastenerSize = swWizHole.FastenerSize;
            // 角度
            holeDrillAngle = Math.Round(swWizHole.DrillAngle * 180 / Math.PI, 3, MidpointRounding.AwayFromZero);
            // 穴深さ
            holeEndCondition = swWizHole.EndCondition;
            // ねじ山の深さ
            if (swWizHole.EndCondition == 0)
            {
                // End condition 0 takes the plain tap drill and hole values; any other end
                // condition takes the Thru variants.
                holeTapDrillDepth = Math.Round(swWizHole.TapDrillDepth * 1000, 3, MidpointRounding.AwayFromZero);
                holeTapDrillDiameter = Math.Round(swWizHole.TapDrillDiameter * 1000, 3, MidpointRounding.AwayFromZero);

                holeHoleDepth = Math.Round(swWizHole.HoleDepth * 1000, 3, MidpointRounding.AwayFromZero);
                holeHoleDiameter = Math.Round(swWizHole.HoleDiameter * 1000, 3, MidpointRounding.AwayFromZero);
            }
            else
            {
                holeTapDrillDepth = Math.Round(swWizHole.ThruTapDrillDepth * 1000, 3, MidpointRounding.AwayFromZero);
                holeTapDrillDiameter = Math.Round(swWizHole.ThruTapDrillDiameter * 1000, 3, MidpointRounding.AwayFromZero);

                holeHoleDepth = Math.Round(swWizHole.ThruHoleDepth * 1000, 3, MidpointRounding.AwayFromZero);
                holeHoleDiameter = Math.Round(swWizHole.ThruHoleDiameter * 1000, 3, MidpointRounding.AwayFromZero);
            }
            // Thread depth is converted but not rounded.
            holeThreadDepth = swWizHole.ThreadDepth * 1000;
            // 座ぐり径
            holeNearCounterSinkDiameter = Math.Round(swWizHole.NearCounterSinkDiameter * 1000, 3, MidpointRounding.AwayFromZero);
            // 座ぐり角度
            holeNearCounterSinkAngle = Math.Round(swWizHole.NearCounterSinkAngle * 180 / Math.PI, 2, MidpointRounding.AwayFromZero);
            // 公差
            holeHoleFit = swWizHole.HoleFit;

            // These are exactly the type numbers SetHoletype gives the countersink, oval-head,
            // flat-head and socket-screw names; other types leave the countersink fields at 0.
            if (holeFastenerType == 13 ||
                holeFastenerType == 14 ||
                holeFastenerType == 15 ||
                holeFastenerType == 16 ||
                holeFastenerType == 140 ||
                holeFastenerType == 141 ||
                holeFastenerType == 142 ||
                holeFastenerType == 158 ||
                holeFastenerType == 159)
            {
                // 座ぐり/半径
                counterSinkDiameter = Math.Round(swWizHole.CounterSinkDiameter * 1000, 3, MidpointRounding.AwayFromZero);
                // 座ぐり/角度
                counterSinkAngle = Math.Round(swWizHole.CounterSinkAngle * 180 / Math.PI, 2, MidpointRounding.AwayFromZero);
                // ヘッドクリアランス
                headClearance = swWizHole.HeadClearance * 1000;
                // Head clearance is kept in millimetres and, like the thread depth, is not
                // rounded.
                if (headClearance != 0)
                {
                    // ヘッドクリアランス がある場合ヘッドクリアランス値で座ぐり径を算出する
                    if (swWizHole.HeadClearanceType == 0)
                    {
                        double tanA = 0;
                        double h1 = 0;
                        double h2 = 0;

                        // Widens the diameter to where the cone wall lies one head clearance
                        // further along: tanA is the tangent of half the already-rounded angle, h1
                        // the cone height at the given diameter, h2 the radius at h1 plus the
                        // clearance. Example: diameter 10, angle 90, clearance 1 gives tanA 1, h1
                        // 5, h2 6 and a diameter of 12.00, rounded to two places.
                        tanA = Math.Tan(counterSinkAngle / 2 * Math.PI / 180);
                        h1 = counterSinkDiameter / 2 / tanA;
                        h2 = tanA * (h1 + headClearance);
                        counterSinkDiameter = Math.Round(h2 * 2, 2, MidpointRounding.AwayFromZero);
                    }
                }
            }
        }

        /// <summary>
        /// Write-only inputs; each must be set before the form loads, since Load and the selection
        /// handler read them.
        /// </summary>
        public string ViewName
        {
            set
            {
                this.viewName = value;
            }
        }

        /// <summary>
        /// Read once at Load by SetHoletype; a later change has no effect on the pick check.
        /// </summary>
        public string HoleTypeName
        {
            set
            {
                this.holeTypeName = value;
            }
        }

        public string Renban
        {
            set
            {
                this.renban = value;
            }
        }

        /// <summary>
        /// Looked up by label among the view's datum tags when a hole is accepted.
        /// </summary>
        public string Datum1Name
        {
            set
            {
                this.datum1Name = value;
            }
        }

        public string Datum2Name
        {
            set
            {
                this.datum2Name = value;
            }
        }

        /// <summary> データム1の距離を返す </summary>
        public double DistanceDatum1
        {
            // Valid after Committed; 0 when the datum was not found in the view.
            get
            {
                return distanceDatum1;
            }
        }

        /// <summary> データム2の距離を返す </summary>
        public double DistanceDatum2
        {
            get
            {
                return distanceDatum2;
            }
        }

        /// <summary> 穴規格を返す </summary>
        public int HoleStandard
        {
            get
            {
                return holeStandard;
            }
        }

        /// <summary> 穴タイプを返す </summary>
        public int HoleFastenerType
        {
            get
            {
                return holeFastenerType;
            }
        }

        /// <summary> サイズを返す </summary>
        public string HoleFastenerSize
        {
            get
            {
                return holeFastenerSize;
            }
        }

        /// <summary> 径を返す </summary>
        public double HoleTapDrillDiameter
        {
            get
            {
                return holeTapDrillDiameter;
            }
        }

        /// <summary> 角度を返す </summary>
        public double HoleDrillAngle
        {
            get
            {
                return holeDrillAngle;
            }
        }

        /// <summary> 穴深さを返す </summary>
        public int HoleEndCondition
        {
            get
            {
                return holeEndCondition;
            }
        }

        /// <summary> ねじ深さを返す </summary>
        public double HoleTapDrillDepth
        {
            // The tap drill depth, or the thru tap drill depth when the end condition is not 0.
            get
            {
                return holeTapDrillDepth;
            }
        }

        /// <summary> ネジ山の深さを返す </summary>
        public double HoleThreadDepth
        {
            get
            {
                return holeThreadDepth;
            }
        }

        /// <summary> 座ぐり径を返す </summary>
        public double HoleNearCounterSinkDiameter
        {
            get
            {
                return holeNearCounterSinkDiameter;
            }
        }

        /// <summary> 座ぐり角度を返す </summary>
        public double HoleNearCounterSinkAngle
        {
            get
            {
                return holeNearCounterSinkAngle;
            }
        }

        /// <summary> 公差を返す </summary>
        public int HoleHoleFit
        {
            get
            {
                return holeHoleFit;
            }
        }

        /// <summary> 公差/精度 径を返す </summary>
        public double HoleHoleDiameter
        {
            get
            {
                return holeHoleDiameter;
            }
        }

        /// <summary> 公差/精度 深さを返す </summary>
        public double HoleHoleDepth
        {
            get
            {
                return holeHoleDepth;
            }
        }

        /// <summary> 選択したビュー名を返す </summary>
        public string SelViewName
        {
            // Set for every accepted pick, whatever its ObjectType.
            get
            {
                return selViewName;
            }
        }

        /// <summary> 選択したデータム名を返す </summary>
        public string SelDatumName
        {
            get
            {
                return selDatumName;
            }
        }

        /// <summary> 選択した穴のフィーチャ名を返す </summary>
        public string FeatName
        {
            get
            {
                return featName;
            }
        }

        /// <summary> 穴の座標X値を返す </summary>
        public string GetPointX
        {
            // Hole centre plus NOTE_OFFSET in sheet metres, as text; empty unless a hole was
            // accepted.
            get
            {
                return getPointX;
            }
        }

        /// <summary> 穴の座標Y値を返す </summary>
        public string GetPointY
        {
            get
            {
                return getPointY;
            }
        }

        /// <summary> 座ぐり径を返す </summary>
        public double CounterSinkDiameter
        {
            // Already widened by the head clearance when the clearance type is 0 and the clearance
            // is nonzero.
            get
            {
                return counterSinkDiameter;
            }
        }

        /// <summary> 座ぐり角度を返す </summary>
        public double CounterSinkAngle
        {
            get
            {
                return counterSinkAngle;
            }
        }

        /// <summary> ヘッドクリアランスを返す </summary>
        public double HeadClearance
        {
            get
            {
                return headClearance;
            }
        }

        /// <summary> 使用されているリソースに、後処理を実行します。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only when Dispose is called with disposing
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectObject));
            this.btnCancel = new Button();
            this.lblMsg = new Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
            // 
            // SelectObject
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectObject";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SelectObject_FormClesed);
            this.Load += new System.EventHandler(this.SelectObject_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
