using System;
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
