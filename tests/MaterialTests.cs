using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>The material jobs: RegistMaterial (004), EditHoleDimText (010) and MaterialPropertyEdit (011).</summary>
    public class MaterialTests
    {
        /// <summary>Runs a job with the host at a revision the jobs support (17 to 28).</summary>
        static void AtRevision28(SldWorks app, Action job)
        {
            string old = app.Revision;
            app.Revision = "28.0.0";
            try { job(); }
            finally { app.Revision = old; }
        }

        /// <summary>Runs a job and drives its main form outside the driver's timer, so that the file
        /// dialogs and message boxes it opens are answered too (a file dialog gets the next file
        /// name); gives the messages shown.</summary>
        static System.Collections.Generic.List<string> Drive<TForm>(Action job, Action<TForm> steps, params string[] files) where TForm : Form
        {
            var queue = new System.Collections.Generic.Queue<string>(files);
            Exception failure = null;
            using (var ui = new UiDriver(f =>
            {
                if (f is TForm) f.BeginInvoke((Action)(() =>
                {
                    try { steps((TForm)f); }
                    catch (Exception ex) { failure = ex; }
                    finally { f.Close(); }
                }));
                else if (queue.Count > 0) AnswerFileDialog(f, queue.Dequeue());
            }))
            {
                job();
                if (failure != null) throw new Exception("A step on the window failed.", failure);
                return ui.Messages;
            }
        }

        static void AnswerFileDialog(Form dialogForm, string file)
        {
            var owner = dialogForm.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Select(f => f.GetValue(dialogForm)).OfType<FileDialog>().First();
            UiDriver.Get<ComboBox>(owner, "fileNameComboBox").Text = file;
            UiDriver.Click(owner, "openSaveButton");
        }

        static int Column(DataGridView grid, string header)
        {
            return grid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == header).Index;
        }

        static void AddMaterial(DataGridView grid, string category, string material, string density)
        {
            int row = grid.Rows.Add();
            grid[1, row].Value = category;
            grid[2, row].Value = material;
            grid[Column(grid, "Mass Density"), row].Value = density;
        }

        static string Density(string library, string material)
        {
            return XDocument.Load(library).Descendants("material").Single(m => (string)m.Attribute("name") == material)
                .Descendants("DENS").Single().Attribute("value").Value;
        }

        [Fact]
        public void RegistMaterialSavesANewLibraryThenUpdatesItBesideABackup()
        {
            var app = Cad.Fresh();
            string dir = Cad.NewFolder(), library = Path.Combine(dir, "shop.sldmat");
            app.StringPreferences[SldWorks.MaterialDatabaseFolderPreference] = dir;
            AtRevision28(app, () => Drive<BRIVIMEX.ES.SWAT.RegistMaterial.FrmMain>(() => new BRIVIMEX.ES.SWAT.RegistMaterial.RegistMaterial(app).Run(), f =>
            {
                var grid = UiDriver.Get<DataGridView>(f, "dgvMain");
                UiDriver.Get<TextBox>(f, "txtLibraryName").Text = "shop";
                AddMaterial(grid, "Steel", "S45C", "7850");
                AddMaterial(grid, "Steel", "SUS304", "7930");
                UiDriver.Click(f, "btnSave");
                UiDriver.Get<RadioButton>(f, "rdoOldLibrary").Checked = true;
                UiDriver.Get<TextBox>(f, "txtPath").Text = library;
                UiDriver.Click(f, "btnLoadLibrary");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == "S45C");
                row.Cells[Column(grid, "Mass Density")].Value = "7800";
                UiDriver.Click(f, "btnSave");
            }, library));
            Assert.Equal("7800", Density(library, "S45C"));
            Assert.Equal("7930", Density(library, "SUS304"));
            string backup = Directory.GetFiles(dir, "shop.sldmat_*").Single();
            Assert.Equal("7850", Density(backup, "S45C"));
        }

        [Fact]
        public void RegistMaterialReadsBackTheRowsItExportsAsCsv()
        {
            var app = Cad.Fresh();
            string csv = Path.Combine(Cad.NewFolder(), "materials.csv");
            string[] before = null, after = null;
            Func<DataGridView, string[]> rows = grid => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => Convert.ToString(c.Value)))).ToArray();
            AtRevision28(app, () => Drive<BRIVIMEX.ES.SWAT.RegistMaterial.FrmMain>(() => new BRIVIMEX.ES.SWAT.RegistMaterial.RegistMaterial(app).Run(), f =>
            {
                var grid = UiDriver.Get<DataGridView>(f, "dgvMain");
                AddMaterial(grid, "Steel", "S45C \"cold\"", "7850");
                AddMaterial(grid, "Resin", "POM", "1410");
                before = rows(grid);
                UiDriver.Click(f, "btnExport");
                grid.Rows.Clear();
                UiDriver.Click(f, "btnImport");
                after = rows(grid);
            }, csv, csv));
            Assert.Equal(2, after.Length);
            Assert.Equal(before, after);
        }

        [Fact]
        public void RegistMaterialRefusesARowWithoutAMaterialNameAndALoadWithoutAFile()
        {
            var app = Cad.Fresh();
            AtRevision28(app, () => Assert.Equal(new[] { "Enter a material name.", "Select a library file." }, Drive<BRIVIMEX.ES.SWAT.RegistMaterial.FrmMain>(
                () => new BRIVIMEX.ES.SWAT.RegistMaterial.RegistMaterial(app).Run(), f =>
                {
                    UiDriver.Get<TextBox>(f, "txtLibraryName").Text = "shop";
                    AddMaterial(UiDriver.Get<DataGridView>(f, "dgvMain"), "Steel", " ", "7850");
                    UiDriver.Click(f, "btnSave");
                    UiDriver.Get<RadioButton>(f, "rdoOldLibrary").Checked = true;
                    UiDriver.Click(f, "btnLoadLibrary");
                })));
        }

        const string Callouts = "* callout format made for the test\r\n[JIS]\r\nJIS-COUNT-DELIMITER=x\r\n"
            + "COUNTERBORE-BLIND=<MOD-DIAM><hw-diam>\\\r\n<hw-depth>\r\nUSER-NOTE=kept\r\nCOUNTERBORE-BLIND(csns)=near\r\n"
            + "[ISO]\r\nCOUNTERBORE-BLIND=iso blind\r\n";

        /// <summary>Opens the callout editor on a format file in the document template folder,
        /// picks JIS, counterbore, blind, no countersink and runs the steps; gives the messages
        /// shown and the working copy's lines.</summary>
        static System.Collections.Generic.List<string> EditCallouts(Action<Form> steps, out string[] copy)
        {
            var app = Cad.Fresh();
            string templates = Cad.NewFolder(), file = null;
            File.WriteAllText(Path.Combine(templates, "calloutformat.txt"), Callouts);
            // No working copy yet, so the job asks nothing while its window loads.
            File.Delete(Path.Combine(new BRIVIMEX.ES.SWAT.Common.AppFolder().CreateCommandFolder(BRIVIMEX.ES.SWAT.Common.AppFolder.SWATCommand.EditHoleDimText), "calloutformat.txt"));
            app.StringPreferences[(int)SolidWorks.Interop.swconst.swUserPreferenceStringValue_e.swFileLocationsDocuments] = templates;
            System.Collections.Generic.List<string> messages = null;
            AtRevision28(app, () => messages = Drive<BRIVIMEX.ES.SWAT.EditHoleDimText.FrmMain>(() => new BRIVIMEX.ES.SWAT.EditHoleDimText.EditHoleDimText(app).Run(), f =>
            {
                foreach (string combo in new[] { "cmbStandard", "cmbHoleType", "cmbExtrusion", "cmbOption" })
                    UiDriver.Get<ComboBox>(f, combo).SelectedIndex = 0;
                object data = UiDriver.Get<object>(f, "objData");
                file = Path.Combine((string)data.GetType().GetProperty("FilePath").GetValue(data), "calloutformat.txt");
                steps(f);
            }));
            copy = File.ReadAllLines(file);
            return messages;
        }

        [Fact]
        public void EditHoleDimTextRewritesTheChosenKeyInTheWorkingCopy()
        {
            string shown = null;
            string[] copy;
            EditCallouts(f =>
            {
                var text = UiDriver.Get<TextBox>(f, "txtMain");
                shown = text.Text;
                text.Text = "<MOD-DIAM>\\\r\nnew depth";
                UiDriver.Get<TextBox>(f, "txtIndicator").Text = "y";
                UiDriver.Click(f, "btnUpdate");
            }, out copy);
            Assert.Equal("<MOD-DIAM><hw-diam>\\\r\n<hw-depth>", shown);
            Assert.Equal(new[] { "* callout format made for the test", "[JIS]", "JIS-COUNT-DELIMITER=y",
                "COUNTERBORE-BLIND=<MOD-DIAM>\\", "new depth", "USER-NOTE=kept", "COUNTERBORE-BLIND(csns)=near", "[ISO]", "COUNTERBORE-BLIND=iso blind" }, copy);
        }

        [Fact]
        public void EditHoleDimTextNamesTheLineThatBreaksTheFormat()
        {
            string[] copy;
            var messages = EditCallouts(f =>
            {
                var text = UiDriver.Get<TextBox>(f, "txtMain");
                text.Text = "a\\\r\nb\r\nc";
                UiDriver.Click(f, "btnUpdate");
                text.Text = "a\\\r\nb\\\r\n*c";
                UiDriver.Click(f, "btnUpdate");
                UiDriver.Get<TextBox>(f, "txtIndicator").Text = "123456";
                UiDriver.Click(f, "btnUpdate");
            }, out copy);
            Assert.Equal(new[] { "Every line but the last must end with \\ (line 2).", "\"*\" cannot start a line (line 3).",
                "The JIS delimiter may have 5 characters at most." }, messages);
            Assert.Contains("COUNTERBORE-BLIND=<MOD-DIAM><hw-diam>\\", copy);
        }

        /// <summary>An assembly of two parts and one material library beside it; the assembly is open.</summary>
        static string OpenAssembly(SldWorks app)
        {
            string dir = Cad.NewFolder();
            File.WriteAllText(Path.Combine(dir, "shop.sldmat"), "<?xml version=\"1.0\"?>\n<materials version=\"2008.03\">"
                + "<classification name=\"Steel\"><material name=\"S45C\"><physicalproperties><DENS displayname=\"Mass Density\" value=\"7850\"/>"
                + "</physicalproperties></material></classification></materials>");
            app.StringPreferences[SldWorks.MaterialDatabaseFolderPreference] = dir;
            var assembly = new DocData { Type = 2 };
            foreach (string part in new[] { "p1", "p2" })
            {
                new DocData { Type = 1 }.Save(Path.Combine(dir, part + ".SLDPRT"));
                assembly.Components.Add(new ComponentData { Name = part + "-1", Path = part + ".SLDPRT", Configuration = "Default" });
            }
            assembly.Save(Path.Combine(dir, "a.SLDASM"));
            int errors = 0, warnings = 0;
            app.OpenDoc6(Path.Combine(dir, "a.SLDASM"), 2, 0, "", ref errors, ref warnings);
            return dir;
        }

        static void Pick(ComboBox combo, int index)
        {
            combo.SelectedIndex = index;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void MaterialPropertyEditGivesTheCheckedPartsTheChosenMaterial()
        {
            var app = Cad.Fresh();
            string dir = OpenAssembly(app);
            string density = null;
            Drive<BRIVIMEX.ES.SWAT.MaterialPropertyEdit.FrmMain>(() => new BRIVIMEX.ES.SWAT.MaterialPropertyEdit.MaterialPropertyEdit(app).Run(), f =>
            {
                UiDriver.Click(f, "btnAllSelect");
                Pick(UiDriver.Get<ComboBox>(f, "cmbMaterialDb"), 0);
                Pick(UiDriver.Get<ComboBox>(f, "cmbCategoryName"), 1);
                UiDriver.Get<ComboBox>(f, "cmbMaterialName").SelectedIndex = 1;
                var grid = UiDriver.Get<DataGridView>(f, "grd");
                density = Convert.ToString(grid[Column(grid, "Mass Density"), 0].Value);
                UiDriver.Click(f, "btnOk");
            });
            Assert.Equal("7850", density);
            foreach (string part in new[] { "p1", "p2" })
            {
                var config = DocData.Load(Path.Combine(dir, part + ".SLDPRT")).Config("Default");
                Assert.Equal("S45C", config.Material);
                Assert.Equal("shop", config.Database);
            }
        }

        [Fact]
        public void MaterialPropertyEditAsksForASavedAssembly()
        {
            var app = Cad.Fresh();
            app.NewDocument("assembly.asmdot", 0, 0, 0);
            using (var ui = new UiDriver())
            {
                new BRIVIMEX.ES.SWAT.MaterialPropertyEdit.MaterialPropertyEdit(app).Run();
                Assert.Equal(new[] { "Save the assembly before editing the materials of its parts." }, ui.Messages);
                app.CloseAllDocuments(true);
                var edit = new BRIVIMEX.ES.SWAT.MaterialPropertyEdit.MaterialPropertyEdit(app);
                bool finished = false;
                edit.CommandFinished += (sender, e) => finished = true;
                edit.Run();
                Assert.True(finished);
            }
        }
    }
}
