using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.ShowFileVersion;
using EPDM.Interop.epdm;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;

namespace Tests
{
    public class ShowFileVersionTests
    {
        private const string VAULT_ADDIN = "{DD2533E5-1513-40D8-82B4-927790D0A895}";

        private static void Document(string path, swDocumentTypes_e type, params string[] history)
        {
            var data = new DocData { Type = (int)type };
            data.VersionHistory.AddRange(history);
            data.Save(path);
        }

        private static string[] Rows(Form form)
        {
            return UiDriver.Get<DataGridView>(form, "grdFileList").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["colFileName"].Value + " " + r.Cells["colLastSaveVersion"].Value).ToArray();
        }

        [Fact]
        public void AddingAFolderListsTheReleasesAndTheCsvHoldsThem()
        {
            var app = Cad.Fresh();
            string dir = Cad.NewFolder(), csv = Path.Combine(Cad.NewFolder(), "versions.csv");
            Document(Path.Combine(dir, "B.SLDASM"), swDocumentTypes_e.swDocASSEMBLY, "9000[2016/5]", "10500[2017/20]");
            Document(Path.Combine(dir, "A.SLDPRT"), swDocumentTypes_e.swDocPART, "4400[2010/45]");
            int errors = 0, warnings = 0;
            ((ModelDoc2)app.OpenDoc6(Path.Combine(dir, "A.SLDPRT"), (int)swDocumentTypes_e.swDocPART, 0, "", ref errors, ref warnings)).Save();
            app.CloseDoc(Path.Combine(dir, "A.SLDPRT"));
            Document(Path.Combine(dir, "C.SLDDRW"), swDocumentTypes_e.swDocDRAWING, "13000[2020/1]");
            string[] rows = null;
            var messages = Pdm.Drive(() => new ShowFileVersion(app).Run(), (Action<Form>)(form =>
            {
                UiDriver.Click(form, "btnFolderDesignation");
                rows = Rows(form);
                UiDriver.Click(form, "btnCsv");
            }), dir, csv);
            Assert.Equal(new[] { "B.SLDASM SOLIDWORKS 2017", "A.SLDPRT SOLIDWORKS 2020", "C.SLDDRW SOLIDWORKS 2020" }, rows);
            Assert.Equal(new[] { "The CSV file was written." }, messages);
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("\"B.SLDASM\",\"" + dir + "\",\"SOLIDWORKS 2017\",\"SOLIDWORKS 2016 2016/01/06\",\"SOLIDWORKS 2017 2017/01/21\"", lines[0]);
            Assert.Equal("\"A.SLDPRT\",\"" + dir + "\",\"SOLIDWORKS 2020\",\"SolidWorks 2010 2010/02/15\",\"SOLIDWORKS 2020 " + DateTime.Today.ToString("yyyy/MM/dd") + "\"", lines[1]);
        }

        [Fact]
        public void AFileOfAnotherKindIsRefused()
        {
            var app = Cad.Fresh();
            string file = Path.Combine(Cad.NewFolder(), "notes.txt");
            File.WriteAllText(file, "");
            string[] rows = null;
            var messages = Pdm.Drive(() => new ShowFileVersion(app).Run(), (Action<Form>)(form =>
            {
                UiDriver.Click(form, "btnFileAdd");
                rows = Rows(form);
            }), file);
            Assert.Equal(new[] { "Only assembly, part and drawing files can be added." }, messages);
            Assert.Empty(rows);
        }

        [Fact]
        public void WithTheVaultAddInTheFolderIsFirstFetchedExceptFilesCheckedOutHere()
        {
            var app = Cad.Fresh();
            string root;
            var vault = Pdm.NewVault(out root);
            IEdmFolder5 folder = vault.RootFolder;
            foreach (string name in new[] { "In.SLDPRT", "Out.SLDPRT" })
            {
                string file = Path.Combine(root, name);
                Document(file, swDocumentTypes_e.swDocPART, "12000[2019/1]");
                folder.AddFile(0, file);
                IEdmFolder5 parent;
                vault.GetFileFromPath(file, out parent).UnlockFile(0, "");
                Document(file, swDocumentTypes_e.swDocPART, "8000[2015/1]");
            }
            folder.GetFile("Out.SLDPRT").LockFile(folder.ID, 0);
            string[] rows = null;
            app.AddIns[VAULT_ADDIN] = vault;
            try
            {
                Pdm.Drive(() => new ShowFileVersion(app).Run(), (Action<Form>)(form =>
                {
                    UiDriver.Click(form, "btnFolderDesignation");
                    rows = Rows(form);
                }), root);
            }
            finally { app.AddIns.Remove(VAULT_ADDIN); }
            Assert.Equal(new[] { "In.SLDPRT SOLIDWORKS 2019", "Out.SLDPRT SOLIDWORKS 2015" }, rows);
        }
    }
}
