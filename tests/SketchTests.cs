using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreateConquheel;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;

namespace Tests
{
    /// <summary>Documents for the sketch jobs: a part whose sketch is being edited, as the user leaves it.</summary>
    internal static class SketchDocs
    {
        public static ModelDoc2 PartWithSketch(SldWorks app)
        {
            SwUtility.SldApp = app;
            var data = new DocData { Type = (int)swDocumentTypes_e.swDocPART };
            data.Features.Add(new FeatureData { Name = "Front Plane", Type = "RefPlane" });
            string path = Path.Combine(Cad.NewFolder(), "part.SLDPRT");
            data.Save(path);
            int errors = 0, warnings = 0;
            var doc = app.OpenDoc6(path, (int)swDocumentTypes_e.swDocPART, 0, "", ref errors, ref warnings);
            ((Feature)doc.FirstFeature()).Select2(false, 0);
            doc.SketchManager.InsertSketch(true);
            return doc;
        }

        public static DocData Saved(ModelDoc2 doc)
        {
            doc.Save();
            return DocData.Load(doc.GetPathName());
        }
    }

    public class CreateConquheelTests
    {
        [Fact]
        public void CalculatesTheGearAndBuildsItInThePart()
        {
            var app = Cad.Fresh();
            var doc = SketchDocs.PartWithSketch(app);
            var command = new CreateConquheel(app);
            bool finished = false;
            command.CommandFinished += (s, e) => finished = true;
            using (var ui = new UiDriver())
            {
                Assert.True(command.Run());
                var form = (FrmCreateConquheel)Control.FromHandle(app.Pages.Single().Groups[0].Controls[0].Handle);
                UiDriver.Get<NumericUpDown>(form, "numModule").Value = 2;
                UiDriver.Get<NumericUpDown>(form, "numTooths").Value = 24;
                UiDriver.Get<TextBox>(form, "txtPressureAngle").Text = "20";
                UiDriver.Click(form, "btnCalculate");
                Assert.Equal(new[] { "48", "52", "43", "45.105", "3.142" }, new[] { "txtReferenceDiameter", "txtTipDiameter", "txtBottomDiameter", "txtBaseDiameter", "txtToothThickness" }
                    .Select(name => UiDriver.Get<TextBox>(form, name).Text));
                UiDriver.Get<TextBox>(form, "txtCenterAxesX").Text = "0";
                UiDriver.Get<TextBox>(form, "txtCenterAxesY").Text = "0";
                UiDriver.Get<TextBox>(form, "txtFaceWidth").Text = "10";
                UiDriver.Click(form, "btnExeceute");
                Assert.Equal(new[] { "The gear wheel has been created." }, ui.Messages);
            }
            Assert.True(finished);
            Assert.Empty(app.Pages);
            var saved = SketchDocs.Saved(doc);
            Assert.Equal(new[] { "Sketch1", "Boss-Extrude1", "Sketch2", "Boss-Extrude2", "CirPattern1" }, saved.Features.Skip(1).Select(f => f.Name));
            Assert.Equal(24, saved.Features.Last().Values[0]);
            Assert.Equal(0.045105, saved.Dimensions.Single(d => d.Name == "BaseDiameter@Sketch2").Value, 9);
            var sketch = saved.Sketches.Single(s => s.Name == "Sketch2");
            Func<SketchData.Item, double[]> at = i => sketch.Find(i.Points[0]).Values.ToArray();
            Assert.Equal(new[] { 0.024, 0.026, 0.0215, 0.0225525 }, sketch.Items.Where(i => i.Kind == "Arc").Select(i => Math.Round(Math.Sqrt(at(i)[0] * at(i)[0] + at(i)[1] * at(i)[1]), 7)));
            Assert.Equal(2, sketch.Items.Count(i => i.Kind == "Spline"));
            Assert.Equal(10, saved.Records.Count(r => r.Kind == "SketchTrim"));
        }

        [Fact]
        public void AnEmptyPressureAngleIsNotCalculated()
        {
            var app = Cad.Fresh();
            SketchDocs.PartWithSketch(app);
            using (var ui = new UiDriver())
            {
                Assert.True(new CreateConquheel(app).Run());
                var form = Control.FromHandle(app.Pages.Single().Groups[0].Controls[0].Handle);
                UiDriver.Click(form, "btnCalculate");
                Assert.Equal(new[] { "The pressure angle must be from 0 to 360 degrees. This value cannot be used to calculate." }, ui.Messages);
                Assert.Equal("", UiDriver.Get<TextBox>(form, "txtReferenceDiameter").Text);
            }
        }

        [Fact]
        public void OnlyAPartOpensThePage()
        {
            var app = Cad.Fresh();
            SwUtility.SldApp = app;
            app.NewDocument("drawing.drwdot", 0, 0.42, 0.297);
            using (var ui = new UiDriver())
            {
                Assert.False(new CreateConquheel(app).Run());
                Assert.Equal(new[] { BRIVIMEX.ES.SWAT.Common.Message.NOT_PART_DOCUMENT }, ui.Messages);
            }
            Assert.Empty(app.Pages);
        }
    }
}

namespace Tests
{
    using BRIVIMEX.ES.SWAT.SketchFillet;

    public class SketchFilletTests
    {
        private readonly List<string> finished = new List<string>();
        private ModelDoc2 doc;
        private SketchLine first, second;

        /// <summary>Two lines of the edited sketch, (0, 0)-(20, 0) and (20, 0)-(20, 20) mm, and
        /// the panel started on them as the add-in starts it.</summary>
        private CreateSketchFillet Start(SldWorks app)
        {
            doc = SketchDocs.PartWithSketch(app);
            first = (SketchLine)doc.SketchManager.CreateLine(0, 0, 0, 0.02, 0, 0);
            second = (SketchLine)doc.SketchManager.CreateLine(0.02, 0, 0, 0.02, 0.02, 0);
            var command = new SketchFillet(app, "fillet.bmp");
            command.CommandFinished += (s, e) => finished.Add("finished");
            Assert.True(command.Run());
            return (CreateSketchFillet)Control.FromHandle(app.TaskpaneViews.Single().Handle);
        }

        private SketchData.Item[] Arcs(out SketchData sketch)
        {
            sketch = SketchDocs.Saved(doc).Sketches.Single();
            return sketch.Items.Where(i => i.Kind == "Arc").ToArray();
        }

        [Fact]
        public void PickingTheCornerDrawsAFilletArcTangentToBothLines()
        {
            var app = Cad.Fresh();
            using (var ui = new UiDriver())
            {
                var form = Start(app);
                UiDriver.Get<TextBox>(form, "textBox1").Text = "5";
                ((SketchPoint)first.GetEndPoint2()).Select4(false, null);
                UiDriver.Click(form, "btnEnd");
                Assert.Empty(ui.Messages);
            }
            Assert.Equal(new[] { "finished" }, finished);
            Assert.Empty(app.TaskpaneViews);
            SketchData sketch;
            var arc = Arcs(out sketch).Single();
            Func<int, double[]> at = k => sketch.Find(arc.Points[k]).Values.ToArray();
            Assert.Equal(new[] { 0.015, 0.005, 0.005, 0.005 }, new[] { at(2)[0], at(2)[1], Math.Abs(at(0)[0] - at(2)[0]) + Math.Abs(at(0)[1] - at(2)[1]), Math.Abs(at(1)[0] - at(2)[0]) + Math.Abs(at(1)[1] - at(2)[1]) }.Select(v => Math.Round(v, 9)));
            Assert.Equal(2, sketch.Relations.Count(r => r.Type == "sgTANGENT" && r.Items.Contains(arc.Id)));
            Assert.Equal(0.005, SketchDocs.Saved(doc).Dimensions.Single().Value, 9);
            // The lines keep their corner.
            Assert.Equal(2, sketch.Items.Count(i => i.Kind == "Point" && i.Values[0] == 0.02 && i.Values[1] == 0));
        }

        [Fact]
        public void ARadiusOfZeroMakesNoFillet()
        {
            var app = Cad.Fresh();
            using (var ui = new UiDriver())
            {
                var form = Start(app);
                UiDriver.Get<TextBox>(form, "textBox1").Text = "0";
                ((SketchPoint)first.GetEndPoint2()).Select4(false, null);
                // Picked again, the radius is refused again, without a second message.
                ((SketchPoint)first.GetEndPoint2()).Select4(false, null);
                Assert.Equal(new[] { "Enter a radius from 0.0001 to 100000 mm." }, ui.Messages);
                form.Close();
            }
            SketchData sketch;
            Assert.Empty(Arcs(out sketch));
        }

        [Fact]
        public void PointModeDrawsAHalfArcWithADrivenDimension()
        {
            var app = Cad.Fresh();
            using (var ui = new UiDriver())
            {
                var form = Start(app);
                UiDriver.Get<CheckBox>(form, "chkPointingTanten").Checked = true;
                first.Select4(false, null);
                Assert.Equal(new[] { "Select a point, then the line that starts at it, then the line that joins that line's other end." }, ui.Messages);
                ((SketchPoint)first.GetStartPoint2()).Select4(false, null);
                first.Select4(false, null);
                second.Select4(false, null);
                form.Close();
            }
            SketchData sketch;
            var arc = Arcs(out sketch).Single();
            Assert.Equal(new[] { 0, 0.01 }, sketch.Find(arc.Points[2]).Values.Take(2).Select(v => Math.Round(v, 9)));
            Assert.True(SketchDocs.Saved(doc).Dimensions.Single().Driven);
        }

        [Fact]
        public void TheCommandNeedsASketchBeingEdited()
        {
            var app = Cad.Fresh();
            var doc = SketchDocs.PartWithSketch(app);
            doc.SketchManager.InsertSketch(true);
            var command = new SketchFillet(app, "");
            command.CommandFinished += (s, e) => finished.Add("finished");
            using (var ui = new UiDriver())
            {
                Assert.False(command.Run());
                Assert.Equal(new[] { "Run this while editing a sketch." }, ui.Messages);
            }
            Assert.Equal(new[] { "finished" }, finished);
            Assert.Empty(app.TaskpaneViews);
        }
    }
}
