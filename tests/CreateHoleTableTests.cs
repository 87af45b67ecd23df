using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.CreateHoleTable;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;

namespace Tests
{
    public class CreateHoleTableTests
    {
        /// <summary>
        /// A part with two JIS tapped holes (M6 at 20, 15 mm and M8 at 50, 30 mm) and one ISO drill
        /// hole, and a drawing "hole_plate" showing it at half scale at sheet point 0.1, 0.1 with the
        /// datum tags A (the edge x = 0) and B (the edge y = 0). A tap table template T_Std lists
        /// number, size and both datum distances. Returns the open drawing.
        /// </summary>
        internal static DrawingDoc MakeDrawing(SldWorks app, out string folder)
        {
            folder = Cad.NewFolder();
            var part = new DocData { Type = (int)swDocumentTypes_e.swDocPART };
            part.Features.Add(Hole("M6 Tapped Hole1", 9, 164, "M6", 0.005, 0.02, 0.015));
            part.Features.Add(Hole("M8 Tapped Hole1", 9, 164, "M8", 0.0068, 0.05, 0.03));
            part.Features.Add(Hole("Hole1", 8, 143, "5.5", 0.0055, 0.07, 0.01));
            part.Save(Path.Combine(folder, "plate.SLDPRT"));
            var drawing = new DocData { Type = (int)swDocumentTypes_e.swDocDRAWING };
            var sheet = new SheetData { Name = "Sheet1" };
            sheet.Views.Add(new ViewData { Name = "Drawing View1", Model = "plate.SLDPRT", Scale = 0.5, X = 0.1, Y = 0.1 });
            drawing.Sheets.Add(sheet);
            drawing.Annotations.Add(Datum("A", 0.095, 0.12, 0, 1));
            drawing.Annotations.Add(Datum("B", 0.12, 0.095, 1, 0));
            string path = Path.Combine(folder, "hole_plate.SLDDRW");
            drawing.Save(path);
            File.WriteAllText(Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.CreateHoleTable), "T_Std.csv"),
                "T,JIS : Tapped hole\r\n4,1\r\n60,60,70,80\r\n21,No.,Size,X,Y,MC,MC,MC,MC\r\n21,No.,Size,Datum 1,Datum 2,MC,MC,MC,MC\r\n");
            int errors = 0, warnings = 0;
            var doc = (DrawingDoc)app.OpenDoc6(path, (int)swDocumentTypes_e.swDocDRAWING, 0, "", ref errors, ref warnings);
            app.SetUserPreferenceIntegerValue(49, 2);
            return doc;
        }

        private static FeatureData Hole(string name, int standard, int type, string size, double diameter, double x, double y)
        {
            var hole = new FeatureData { Name = name, Type = "HoleWzd" };
            hole.HoleWizard = new WizardHoleFeatureData2 { Standard2 = standard, FastenerType2 = type, FastenerSize = size, TapDrillDiameter = diameter, HoleDiameter = diameter };
            hole.Values.AddRange(new[] { x, y, 0 });
            return hole;
        }

        private static AnnotationData Datum(string label, double x, double y, double dx, double dy)
        {
            var tag = new AnnotationData { Kind = "DatumTag", Name = "Datum" + label, View = "Drawing View1", Text = label, X = x, Y = y };
            tag.Values.AddRange(new[] { 0, 0, 0, dx, dy, 0 });
            return tag;
        }

        /// <summary>The sheet point of a model point of the view.</summary>
        internal static void Click(DrawingDoc doc, double x, double y) { Assert.True(doc.SelectAt(0.1 + 0.5 * x, 0.1 + 0.5 * y, false)); }

        internal static T Open<T>() where T : Form { return Application.OpenForms.OfType<T>().Last(); }

        internal static void Invoke(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>Adds the table definition (view, datums A and B, tapped holes or, with the type's
        /// radio button, other holes) in FrmMain.</summary>
        internal static void AddTable(DrawingDoc doc, FrmMain main, string type = "rdoTap")
        {
            UiDriver.Click(main, "btnDetermination");
            UiDriver.Click(main, "btnAdd");
            var add = Open<AddDatum>();
            UiDriver.Get<RadioButton>(add, type).Checked = true;
            UiDriver.Click(add, "btnView");
            Assert.True(doc.SelectAt(0.1, 0.14, false));
            UiDriver.Click(add, "btnDatum1");
            Assert.True(doc.SelectAt(0.095, 0.12, false));
            UiDriver.Click(add, "btnDatum2");
            Assert.True(doc.SelectAt(0.12, 0.095, false));
            UiDriver.Click(add, "btnOK");
        }

        /// <summary>Opens the editor on the table and applies the template.</summary>
        internal static EditTableData EditTable(FrmMain main)
        {
            UiDriver.Click(main, "btnEdit");
            var edit = Open<EditTableData>();
            UiDriver.Get<ComboBox>(edit, "cmbHeader").SelectedIndex = 0;
            UiDriver.Click(edit, "btnDetermination");
            return edit;
        }

        [Fact]
        public void NumberedHolesMakeATableOnTheDrawingAndACsvThatReloads()
        {
            var app = Cad.Fresh();
            string folder;
            var doc = MakeDrawing(app, out folder);
            using (var ui = new UiDriver())
            {
                var job = new CreateHoleTable(app);
                Assert.True(job.Run());
                var main = Open<FrmMain>();
                // The prefix is set, as another test leaves its own in the settings file.
                UiDriver.Get<TextBox>(main, "txtTap").Text = "T";
                AddTable(doc, main);
                var edit = EditTable(main);
                var grid = UiDriver.Get<DataGridView>(edit, "dgvTableData");
                foreach (var hole in new[] { new[] { 0.02, 0.015 }, new[] { 0.05, 0.03 } })
                {
                    Invoke(edit, "dgvTableData_CellContentClick", grid, new DataGridViewCellEventArgs(3, grid.Rows.Count - 1));
                    Click(doc, hole[0], hole[1]);
                }
                UiDriver.Click(edit, "btnSave");
                UiDriver.Click(main, "btnDispAdd");

                var table = doc.Data.Annotations.Single(a => a.Kind == "Table");
                Assert.Equal(new[] { "No.", "Size", "X", "Y", "T01", "M6", "20.00", "15.00", "T02", "M8", "50.00", "30.00" }, table.Cells);
                Assert.Equal(new[] { 70, 80 }, table.ColumnWidths.Skip(2).Select(w => (int)System.Math.Round(w * 96 / 0.0254)));
                Assert.Equal(new[] { "T01", "T02" }, doc.Data.Annotations.Where(a => a.Kind == "Note").Select(a => a.Text));
                string csv = Path.Combine(folder, "hole_plate_T_H_S_2_Drawing View1_A_B_T.csv");
                Assert.True(File.Exists(csv));
                main.Close();

                // Started again, the form finds the table file of the drawing and shows its rows.
                Assert.True(new CreateHoleTable(app).Run());
                main = Open<FrmMain>();
                var preview = UiDriver.Get<DataGridView>(main, "dgvPreView");
                Assert.Equal(new[] { "T01", "M6", "20.00", "15.00" }, Enumerable.Range(0, 4).Select(c => (string)preview[c, 1].Value));
                Assert.Equal(new[] { "T02", "M8", "50.00", "30.00" }, Enumerable.Range(0, 4).Select(c => (string)preview[c, 2].Value));

                // A second table, of the drill hole: each row chosen previews its own table, and
                // Delete acts on that table alone.
                File.WriteAllText(Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.CreateHoleTable), "H_Std.csv"),
                    "H," + CreateHoleTable.ISO_DRILL_SIZES + "\r\n4,1\r\n60,60,70,80\r\n21,No.,Size,X,Y,MC,MC,MC,MC\r\n21,No.,Size,Datum 1,Datum 2,MC,MC,MC,MC\r\n");
                AddTable(doc, main, "rdoHole");
                var datums = UiDriver.Get<DataGridView>(main, "dgvDatum");
                Assert.Equal(0, preview.Rows.Count);
                Assert.False(UiDriver.Get<Button>(main, "btnDispAdd").Enabled);
                edit = EditTable(main);
                grid = UiDriver.Get<DataGridView>(edit, "dgvTableData");
                Invoke(edit, "dgvTableData_CellContentClick", grid, new DataGridViewCellEventArgs(3, grid.Rows.Count - 1));
                Click(doc, 0.07, 0.01);
                UiDriver.Click(edit, "btnSave");
                datums.CurrentCell = datums[0, 0];
                Assert.Equal("T01", preview[0, 1].Value);
                datums.CurrentCell = datums[0, 1];
                Assert.Equal(new[] { "H01", "5.5" }, Enumerable.Range(0, 2).Select(c => (string)preview[c, 1].Value));
                UiDriver.Click(main, "btnDispAdd");
                Assert.Contains(doc.Data.Annotations, a => a.Kind == "Table" && a.Cells.Contains("H01") && !a.Cells.Contains("T01"));
                UiDriver.Click(main, "btnDelete");
                Assert.Equal(new[] { "T01", "T02" }, doc.Data.Annotations.Where(a => a.Kind == "Note").Select(a => a.Text));
                Assert.Equal("T01", doc.Data.Annotations.Single(a => a.Kind == "Table").Cells[4]);
                Assert.True(File.Exists(csv));

                // After a row of the reloaded table is deleted, the next row's edit is checked
                // against its own values.
                UiDriver.Click(main, "btnEdit");
                edit = Open<EditTableData>();
                grid = UiDriver.Get<DataGridView>(edit, "dgvTableData");
                Invoke(edit, "dgvTableData_CellContentClick", grid, new DataGridViewCellEventArgs(1, 1));
                grid[4, 1].Value = "M8 (x)";
                Invoke(edit, "dgvTableData_CellValidated", grid, new DataGridViewCellEventArgs(4, 1));
                Assert.Equal("M8 (x)", grid[4, 1].Value);
                UiDriver.Click(edit, "btnCancel");

                // The drill hole table made again keeps its note when the tap table is deleted.
                AddTable(doc, main, "rdoHole");
                edit = EditTable(main);
                grid = UiDriver.Get<DataGridView>(edit, "dgvTableData");
                Invoke(edit, "dgvTableData_CellContentClick", grid, new DataGridViewCellEventArgs(3, grid.Rows.Count - 1));
                Click(doc, 0.07, 0.01);
                UiDriver.Click(edit, "btnSave");
                datums.CurrentCell = datums[0, 0];
                UiDriver.Click(main, "btnDelete");
                Assert.Equal(new[] { "H01" }, doc.Data.Annotations.Where(a => a.Kind == "Note").Select(a => a.Text));
                Assert.False(File.Exists(csv));

                // Delete removes the notes, the table and the file.
                UiDriver.Click(main, "btnDelete");
                Assert.DoesNotContain(doc.Data.Annotations, a => a.Kind != "DatumTag");
                main.Close();
            }
        }
        [Fact]
        public void AddAllNumbersOnlyTheTemplatesHolesAndAPickOfAnotherTypeIsRefused()
        {
            var app = Cad.Fresh();
            string folder;
            var doc = MakeDrawing(app, out folder);
            using (var ui = new UiDriver())
            {
                new CreateHoleTable(app).Run();
                var main = Open<FrmMain>();
                // The number prefix may hold double-byte characters.
                UiDriver.Get<TextBox>(main, "txtTap").Text = "タップ";
                AddTable(doc, main);
                var edit = EditTable(main);
                // A number with a full-width digit is refused.
                var number = UiDriver.Get<ComboBox>(edit, "cmbNo");
                number.Text = "タップ１";
                UiDriver.Click(edit, "btnAdd");
                number.Text = "タップ01";
                UiDriver.Click(edit, "btnAdd");
                var grid = UiDriver.Get<DataGridView>(edit, "dgvTableData");
                Assert.Equal(new[] { "タップ01", "M6", "20.00", "15.00" }, new[] { 2, 4, 5, 6 }.Select(c => (string)grid[c, 1].Value));
                Assert.Equal(new[] { "タップ02", "M8", "50.00", "30.00" }, new[] { 2, 4, 5, 6 }.Select(c => (string)grid[c, 2].Value));
                Assert.Equal(new[] { 0.1, 0.1, 0 }, (double[])((TriadManipulator)doc.ModelViewManager.Shown.Single().GetSpecificManipulator()).Origin.ArrayData);
                // Text added around a value taken from the model is kept, in every row.
                grid[4, 2].Value = "M8 (x)";
                Invoke(edit, "dgvTableData_CellValidated", grid, new DataGridViewCellEventArgs(4, 2));
                Assert.Equal("M8 (x)", grid[4, 2].Value);
                Assert.Equal(new[] { Resources("MSG_012") }, ui.Messages);
                // Reversing a datum column turns that datum's axis of the triad.
                grid.CurrentCell = grid[5, 1];
                Invoke(edit, "MenuItem_Reverse_Click", null, System.EventArgs.Empty);
                Assert.Equal(new[] { "-20", "-50" }, new[] { 1, 2 }.Select(r => (string)grid[5, r].Value));
                grid.CurrentCell = grid[6, 1];
                Invoke(edit, "MenuItem_Reverse_Click", null, System.EventArgs.Empty);
                var triad = (TriadManipulator)doc.ModelViewManager.Shown.Single().GetSpecificManipulator();
                Assert.Equal(new[] { -1.0, 0, 0 }, (double[])triad.XAxis.ArrayData);
                Assert.Equal(new[] { 0, -1.0, 0 }, (double[])triad.YAxis.ArrayData);

                Invoke(edit, "dgvTableData_CellContentClick", grid, new DataGridViewCellEventArgs(3, grid.Rows.Count - 1));
                Click(doc, 0.07, 0.01);
                Assert.Contains(Resources("MSG_013"), ui.Messages);
                Assert.Equal(new[] { "タップ01", "タップ02" }, doc.Data.Annotations.Where(a => a.Kind == "Note").Select(a => a.Text));
                Open<SelectObject>().Close();
                edit.Close();
                main.Close();
            }
        }

        [Fact]
        public void RunRefusesAPartAndAnUnsavedDrawing()
        {
            var app = Cad.Fresh();
            using (var ui = new UiDriver())
            {
                app.NewDocument("part.prtdot", 0, 0, 0);
                Assert.False(new CreateHoleTable(app).Run());
                app.NewDocument("drawing.drwdot", 0, 0.42, 0.297);
                Assert.False(new CreateHoleTable(app).Run());
                Assert.Equal(new[] { BRIVIMEX.ES.SWAT.Common.Message.NOT_DRAW_DOCUMENT, Resources("MSG_030") }, ui.Messages);
            }
        }

        [Fact]
        public void EditTableHeaderSavesATemplateThatTheTapTableOffers()
        {
            var app = Cad.Fresh();
            string folder;
            MakeDrawing(app, out folder);
            using (var owner = new Form())
            using (var ui = new UiDriver(form =>
            {
                if (!(form is SaveNameSet)) return;
                UiDriver.Get<TextBox>(form, "txtName").Text = "Mine";
                ((Button)form.AcceptButton).PerformClick();
            }))
            {
                var header = new EditTableHeader(owner, app);
                header.Show();
                UiDriver.Get<ComboBox>(header, "cmbTap").SelectedIndex = 0;
                UiDriver.Click(header, "btnDetermination");
                var grid = UiDriver.Get<DataGridView>(header, "dgvHeader");
                grid.CurrentCell = grid[0, 0];
                UiDriver.Click(header, "btnColAdd");
                grid[1, 0].Value = "Size";
                grid[1, 1].Value = CreateHoleTable.SIZE_LINK_NAME;
                UiDriver.Click(header, "btnSave");
                header.Close();
                string file = Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.CreateHoleTable), "T_Mine.csv");
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("T," + CreateHoleTable.JIS_TAPPED_HOLE, lines[0]);
                Assert.StartsWith("2,1", lines[1]);
                Assert.StartsWith("21,No.,Size,", lines[4]);
            }
        }

        private static string Resources(string name)
        {
            return (string)typeof(CreateHoleTable).Assembly.GetType("BRIVIMEX.ES.SWAT.CreateHoleTable.Properties.Resources")
                .GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }
    }
}

