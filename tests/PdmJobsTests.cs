using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.EPDM.AutoCheckIn;
using EPDM.Interop.epdm;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    public class AutoCheckInTests
    {
        /// <summary>A vault view whose path has no dot (the jobs refuse such folders); its name is unique.</summary>
        internal static EdmVault5 NewVault(out string root)
        {
            root = Pdm.NewFolder();
            File.WriteAllText(Path.Combine(root, "desktop.ini"), "[Conisio]\r\nVaultID=1\r\n");
            var vault = new EdmVault5();
            vault.LoginAuto(vault.GetVaultNameFromPath(root), 0);
            return vault;
        }

        /// <summary>
        /// Runs a job and hands each window it opens to steps, outside the driver's timer so that
        /// the windows these open are handed on too; the steps close their window. Gives the messages.
        /// </summary>
        internal static List<string> Drive(Action job, Action<Form> steps)
        {
            Exception failure = null;
            using (var ui = new UiDriver(f => f.BeginInvoke((MethodInvoker)(() =>
            {
                try { steps(f); }
                catch (Exception e) { failure = failure ?? e; f.Close(); }
            }))))
            {
                job();
                if (failure != null) throw new Exception("A step on a window failed.", failure);
                return ui.Messages;
            }
        }

        [Fact]
        public void ChecksTheAssemblyInAndPointsItsReferenceAtTheVaultCopy()
        {
            string root;
            var vault = NewVault(out root);
            string std = Path.Combine(root, "Std"), work = Path.Combine(root, "Work");
            Directory.CreateDirectory(std);
            Directory.CreateDirectory(work);
            Pdm.CheckIn(vault, Path.Combine(std, "P1.SLDPRT"), new DocData { Type = 1 });
            IEdmFolder5 folder = vault.GetFolderFromPath(work);
            foreach (string name in new[] { "P1.SLDPRT", "P2.SLDPRT" })
            {
                new DocData { Type = 1 }.Save(Path.Combine(work, name));
                folder.AddFile(0, Path.Combine(work, name));
            }
            var asm = new DocData { Type = 2 };
            asm.Components.Add(new ComponentData { Name = "P1-1", Path = "P1.SLDPRT" });
            asm.Components.Add(new ComponentData { Name = "P2-1", Path = "P2.SLDPRT" });
            string asmPath = Path.Combine(work, "ASM.SLDASM");
            asm.Save(asmPath);
            folder.AddFile(0, asmPath);
            new DocData { Type = 3 }.Save(Path.Combine(work, "ASM.SLDDRW"));
            folder.AddFile(0, Path.Combine(work, "ASM.SLDDRW"));

            string status = null;
            var messages = Pdm.Drive<FrmAutoCheckIn>(() => new AutoCheckIn().Run(""), form =>
            {
                UiDriver.Click(form, "btnSelectFile");
                UiDriver.Get<CheckBox>(form, "chkOptionA").Checked = UiDriver.Get<CheckBox>(form, "chkOptionB").Checked = true;
                UiDriver.Click(form, "btnOk");
                DataGridViewRow row = UiDriver.Get<DataGridView>(form, "dgvMain").Rows[0];
                status = row.Cells[3].Value + row.ErrorText;
            }, asmPath);
            Assert.Equal(new[] { "Auto check-in finished." }, messages);
            Assert.Equal("○", status);
            IEdmFolder5 parent;
            IEdmFile5 file = vault.GetFileFromPath(asmPath, out parent);
            Assert.False(file.IsLocked);
            Assert.Equal("Editing", file.CurrentState.Name);
            Assert.Equal(new[] { Path.Combine(std, "P1.SLDPRT"), Path.Combine(work, "P2.SLDPRT") }, DocData.Load(asmPath).Components.Select(c => Path.GetFullPath(Path.Combine(work, c.Path))));
            string log = Directory.GetFiles(new BRIVIMEX.ES.EPDM.Common.AppFolder().CreateCommandFolder(BRIVIMEX.ES.EPDM.Common.AppFolder.EPDMCommand.AutoCheckIn)).Single();
            Assert.Contains("Reference after: " + Path.Combine(std, "P1.SLDPRT"), File.ReadAllLines(log));
            Assert.Contains("Checked in: " + asmPath, File.ReadAllLines(log));
            Assert.False(vault.GetFileFromPath(Path.Combine(work, "P2.SLDPRT"), out parent).IsLocked);
            Assert.False(vault.GetFileFromPath(Path.Combine(work, "ASM.SLDDRW"), out parent).IsLocked);
        }
    }

    public class CheckInAgreeTests
    {
        [Fact]
        public void RegistersTheFileThatKeepsTheRulesCheckedInUnderItsFolder()
        {
            string root;
            var vault = AutoCheckInTests.NewVault(out root);
            string source = Path.Combine(Pdm.NewFolder(), "Parts");
            Directory.CreateDirectory(source);
            new DocData { Type = 1 }.Save(Path.Combine(source, "P001.SLDPRT"));
            new DocData { Type = 1 }.Save(Path.Combine(source, "X.SLDPRT"));
            File.WriteAllText(Path.Combine(source, "note.txt"), "");
            string parts = vault.Name + Path.DirectorySeparatorChar + "Parts";
            var info = new List<string>();
            var messages = AutoCheckInTests.Drive(() => new BRIVIMEX.ES.EPDM.CheckInAgree.CheckInAgree().Run("", vault.Name, vault.RootFolder.ID), f =>
            {
                if (f is BRIVIMEX.ES.EPDM.CheckInAgree.FrmAgreeEdit)
                {
                    UiDriver.Get<TextBox>(f, "txtToFld").Text = parts;
                    UiDriver.Get<TextBox>(f, "txtFileNameReg").Text = @"^P\d+\.SLDPRT$";
                    UiDriver.Click(f, "btnAdd");
                    UiDriver.Click(f, "btnCancel");
                    return;
                }
                UiDriver.Click(f, "btnAgreeEdit");
                var files = UiDriver.Get<System.Data.DataSet>(f, "dsAgree").Tables["TFILE"];
                var tree = UiDriver.Get<TreeView>(f, "tvVaultList");
                var data = new DataObject();
                data.SetData(DataFormats.FileDrop, new[] { source });
                Clipboard.SetDataObject(data);
                tree.SelectedNode = null;
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == vault.Name);
                UiDriver.Click(f, "btnPaste");
                info.AddRange(files.Rows.Cast<System.Data.DataRow>().Select(r => r["Name"] + ":" + r["Info"] + ":" + r["ToFld"]));
                UiDriver.Click(f, "btnDelWarn");
                UiDriver.Click(f, "btnRun");
                f.Close();
            });
            Assert.Equal(new[] { "P001.SLDPRT:0:" + parts, "X.SLDPRT:2:" + parts }, info.OrderBy(i => i));
            Assert.Equal(new[] { "1 file(s) added." }, messages);
            IEdmFolder5 folder;
            IEdmFile5 added = vault.GetFileFromPath(Path.Combine(root, "Parts", "P001.SLDPRT"), out folder);
            Assert.False(added.IsLocked);
            Assert.Equal(1, added.CurrentVersion);
            Assert.Null(folder.GetFile("X.SLDPRT"));
            var rules = new System.Data.DataSet();
            rules.ReadXml(Path.Combine(new BRIVIMEX.ES.EPDM.Common.AppFolder().CreateCommandFolder(BRIVIMEX.ES.EPDM.Common.AppFolder.EPDMCommand.CheckInAgree), "CheckInAgree.xml"));
            Assert.Equal(parts + @" ^P\d+\.SLDPRT$", rules.Tables["TFOLDER"].Rows[0]["Path"] + " " + rules.Tables["TFOLDER"].Rows[0]["NamePat"]);
        }
    }
}
