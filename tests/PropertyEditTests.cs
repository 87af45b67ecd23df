using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.PropertyEdit;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;

namespace Tests
{
    public class PropertyEditTests
    {
        private static string Res(string name)
        {
            return new ResourceManager("BRIVIMEX.ES.SWAT.PropertyEdit.Properties.Resources", typeof(PropertyEdit).Assembly).GetString(name);
        }

        /// <summary>An assembly with one part, both saved, the assembly open and active; with
        /// missing, also a component whose file is gone, so its model is not loaded.</summary>
        private static string OpenAssembly(SldWorks app, out string partPath, bool missing = false)
        {
            string dir = Cad.NewFolder();
            var part = new DocData { Type = (int)swDocumentTypes_e.swDocPART };
            part.Properties.Add(new PropData { Name = "Material", Value = "Steel" });
            part.Properties.Add(new PropData { Name = "Weight", Type = (int)swCustomInfoType_e.swCustomInfoNumber, Value = "10" });
            part.Configurations.Add(new ConfigData { Name = "Default", Properties = { new PropData { Name = "PartNo", Value = "P-1" } } });
            partPath = Path.Combine(dir, "part1.SLDPRT");
            part.Save(partPath);
            var asm = new DocData { Type = (int)swDocumentTypes_e.swDocASSEMBLY };
            asm.Configurations.Add(new ConfigData { Name = "Default", Properties = { new PropData { Name = "PartNo", Value = "A-1" } } });
            asm.Components.Add(new ComponentData { Name = "part1-1", Path = "part1.SLDPRT", Configuration = "Default" });
            if (missing) asm.Components.Add(new ComponentData { Name = "gone-1", Path = "gone.SLDPRT", Configuration = "Default" });
            string asmPath = Path.Combine(dir, "asm1.SLDASM");
            asm.Save(asmPath);
            int errors = 0, warnings = 0;
            app.OpenDoc6(asmPath, (int)swDocumentTypes_e.swDocASSEMBLY, 0, "", ref errors, ref warnings);
            return asmPath;
        }

        /// <summary>Runs the steps after the driver's tick (the message boxes they open are answered
        /// only outside it); a step that fails is written out and closes the window.</summary>
        internal static void Later(Form form, System.Action steps)
        {
            form.BeginInvoke((System.Action)(() =>
            {
                try { steps(); }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e);
                    form.Close();
                }
            }));
        }

        /// <summary>Sets the cell of the row of a file and the column of a property.</summary>
        private static void Edit(Form form, string file, string property, string value)
        {
            var grid = UiDriver.Get<DataGridView>(form, "dataGridViewEditProperty");
            int col = grid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == property).Index;
            grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == file).Cells[col].Value = value;
        }

        [Fact]
        public void UpdateWritesFileAndConfigurationPropertiesAndSaves()
        {
            var app = Cad.Fresh();
            string partPath;
            string asmPath = OpenAssembly(app, out partPath, true);
            using (var ui = new UiDriver(form =>
            {
                Edit(form, "part1.SLDPRT", "Material", "Aluminium");
                Edit(form, "asm1.SLDASM", "*PartNo", "A-2");
                Later(form, () =>
                {
                    UiDriver.Click(form, "btnUpdate");
                    UiDriver.Click(form, "btnEnd");
                });
            }))
            {
                Assert.True(new PropertyEdit(app).Run());
                Assert.Equal(new[] { Res("MSG_004") }, ui.Messages);
            }
            Assert.Equal("Aluminium", DocData.Load(partPath).Properties.Single(p => p.Name == "Material").Value);
            Assert.Equal("A-2", DocData.Load(asmPath).Config("Default").Properties.Single(p => p.Name == "PartNo").Value);
        }

        [Fact]
        public void UpdateRefusesTextForANumberAndLinksToNothing()
        {
            var app = Cad.Fresh();
            string partPath;
            OpenAssembly(app, out partPath);
            ((ModelDoc2)app.GetOpenDocumentByName(partPath)).Data.Dimensions.Add(new DimensionData { Name = "D1@Sketch1", Value = 0.025 });
            using (var ui = new UiDriver(form => Later(form, () =>
            {
                Edit(form, "part1.SLDPRT", "Weight", "heavy");
                UiDriver.Click(form, "btnUpdate");
                Edit(form, "part1.SLDPRT", "Weight", "10");
                Edit(form, "part1.SLDPRT", "Material", "\"D9@Sketch1\"");
                UiDriver.Click(form, "btnUpdate");
                Edit(form, "part1.SLDPRT", "Material", "\"D1@Sketch1\"");
                UiDriver.Click(form, "btnUpdate");
                UiDriver.Click(form, "btnEnd");
            })))
            {
                new PropertyEdit(app).Run();
                Assert.Equal(3, ui.Messages.Count);
                Assert.StartsWith(Res("MSG_001"), ui.Messages[0]);
                Assert.Contains("part1.SLDPRT / Weight", ui.Messages[0]);
                Assert.StartsWith(Res("MSG_002"), ui.Messages[1]);
                Assert.Equal(Res("MSG_004"), ui.Messages[2]);
            }
            var saved = DocData.Load(partPath).Properties;
            Assert.Equal("\"D1@Sketch1\"", saved.Single(p => p.Name == "Material").Value);
            Assert.Equal("10", saved.Single(p => p.Name == "Weight").Value);
        }

        [Fact]
        public void RunRefusesDrawingsUnsavedDocumentsCalculatedDesignTablesAndReadOnlyFiles()
        {
            var app = Cad.Fresh();
            using (var ui = new UiDriver())
            {
                app.NewDocument("sheet.drwdot", 0, 0.42, 0.297);
                Assert.False(new PropertyEdit(app).Run());
                app.NewDocument("part.prtdot", 0, 0, 0);
                Assert.False(new PropertyEdit(app).Run());
                var part = (ModelDoc2)app.ActiveDoc;
                part.Data.Features.Add(new FeatureData { Type = "DesignTable", Text = "\tD1@Sketch1\nDefault\t=A1*2" });
                part.SaveAs3(Path.Combine(Cad.NewFolder(), "table.SLDPRT"), 0, 0);
                Assert.False(new PropertyEdit(app).Run());
                string locked = Path.Combine(Cad.NewFolder(), "locked.SLDPRT");
                new DocData { Type = (int)swDocumentTypes_e.swDocPART }.Save(locked);
                File.SetAttributes(locked, FileAttributes.ReadOnly);
                int errors = 0, warnings = 0;
                app.OpenDoc6(locked, (int)swDocumentTypes_e.swDocPART, 0, "", ref errors, ref warnings);
                Assert.False(new PropertyEdit(app).Run());
                Assert.Equal(new[] { Res("MSG_006"), Res("MSG_007"), Res("MSG_008"), Res("MSG_009") }, ui.Messages);
            }
        }
    }
}
