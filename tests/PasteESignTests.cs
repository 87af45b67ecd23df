using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.EPDM.Common;
using EPDM.Interop.epdm;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    public class PasteESignTests
    {
        private readonly string root, drawing, signs = Cad.NewFolder(), tiff = Cad.NewFolder(), tanaka, sato;
        private readonly EdmVault5 vault;

        public PasteESignTests()
        {
            vault = Pdm.NewVault(out root);
            drawing = Path.Combine(root, "A-100.SLDDRW");
            tanaka = Path.Combine(signs, "tanaka.png");
            sato = Path.Combine(signs, "sato.png");
            foreach (string image in new[] { tanaka, sato })
                using (var bitmap = new Bitmap(40, 20)) bitmap.Save(image, ImageFormat.Png);
            File.Delete(Settings);
            SldWorks.Running = Cad.Fresh();
        }

        private static string Settings
        {
            get { return Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.EPDMCommand.PasteESign), "settei.ini"); }
        }

        private void CheckInDrawing(string state)
        {
            var data = VaultData.Load(root);
            data.InitialState = state;
            data.Save(root);
            var doc = new DocData { Type = 3 };
            doc.Sheets.Add(new SheetData { Name = "Sheet1" });
            Pdm.CheckIn(vault, drawing, doc);
        }

        /// <summary>Chooses a stamp for a position column, as the user's pick in its combo box.</summary>
        private static void Pick(DataGridView grid, int column, string image)
        {
            grid.CurrentCell = grid.Rows[0].Cells[column];
            grid.Rows[0].Cells[column].Value = Path.GetFileName(image);
        }

        [Fact]
        public void StampsTheSetPositionsAndSavesTheDrawingAsTiff()
        {
            CheckInDrawing("Approved");
            ModelDoc2 doc = null;
            var messages = Pdm.Drive(() => Pdm.Command(vault, "Paste E-Sign", drawing), (Action<Form>)(main =>
            {
                Assert.False(UiDriver.Get<Button>(main, "btnExe").Enabled);
                UiDriver.Click(main, "btnSet");
                var grid = UiDriver.Get<DataGridView>(main, "dgvSelList");
                Assert.Equal(new[] { "Item", "Drawn", "Checked" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Pick(grid, 1, tanaka);
                Pick(grid, 2, sato);
                doc = (ModelDoc2)Cad.App.ActiveDoc;
                UiDriver.Click(main, "btnExe");
            }), (Action<Form>)(setting =>
            {
                UiDriver.Get<TextBox>(setting, "txtTiffOut").Text = "Approved";
                UiDriver.Get<RadioButton>(setting, "rdoFix").Checked = true;
                UiDriver.Get<TextBox>(setting, "txtSaveFolder").Text = tiff;
                UiDriver.Get<TextBox>(setting, "txtSignFolder").Text = signs;
                var positions = UiDriver.Get<DataGridView>(setting, "dgvList");
                positions.Rows.Add("Approval", "Drawn", "100", "50", "30", "15");
                positions.Rows.Add("Approval", "Checked", "140", "50", "30", "15");
                UiDriver.Click(setting, "btnSave");
            }));
            Assert.Equal(new[] { "There are no settings yet. Make them with Settings.", "Save the settings?", "The stamped drawing was saved as TIFF." }, messages);
            var pictures = doc.Data.Records.Where(r => r.Kind == "SketchPicture").ToList();
            Assert.Equal(new[] { tanaka, sato }, pictures.Select(p => p.Text));
            Assert.Equal(new[] { 0.085, 0.0425, 0.03, 0.015 }, pictures[0].Values.Select(v => Math.Round(v, 6)));
            Assert.Equal(new[] { 0.125, 0.0425, 0.03, 0.015 }, pictures[1].Values.Select(v => Math.Round(v, 6)));
            Assert.True(File.Exists(Path.Combine(tiff, "A-100.TIF")));
        }

        [Fact]
        public void ADrawingInAStateThatIsNotAllowedIsNotStamped()
        {
            CheckInDrawing("Editing");
            File.WriteAllText(Settings, "[STATUS]\nOUTPUT_STATUS=Approved\n[TIFF_SAVE]\nTIFF_PATH=" + tiff + "\n[SIGN_SAVE]\nSIGN_PATH=" + signs
                + "\n[MAIN_DISP]\nDISP_ROW_NUM=1\nDISP_001=Approval\n[POSITION]\nDATA_ROW_NUM=1\nVAL_001=Approval,Drawn,100,50,30,15\n");
            ModelDoc2 doc = null;
            var messages = Pdm.Drive(() => Pdm.Command(vault, "Paste E-Sign", drawing), (Action<Form>)(main =>
            {
                Pick(UiDriver.Get<DataGridView>(main, "dgvSelList"), 1, tanaka);
                doc = (ModelDoc2)Cad.App.ActiveDoc;
                UiDriver.Click(main, "btnExe");
                Cad.App.NewDocument("Part.prtdot", 0, 0, 0);
                UiDriver.Click(main, "btnExe");
            }));
            Assert.Equal(new[] { "The drawing's workflow state does not allow stamping.", "Open a drawing first." }, messages);
            Assert.Empty(doc.Data.Records);
            Assert.Empty(Directory.GetFiles(tiff));
            Assert.Equal(new[] { "Select a drawing file." }, Pdm.Drive(() => Pdm.Command(vault, "Paste E-Sign", Path.ChangeExtension(drawing, ".SLDPRT"))));
        }
    }
}
