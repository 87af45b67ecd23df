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
        [Fact]
        public void ChecksTheAssemblyInAndPointsItsReferenceAtTheVaultCopy()
        {
            string root;
            var vault = Pdm.NewVault(out root);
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
            var messages = Pdm.Drive(() => new AutoCheckIn().Run(""), (Action<Form>)(form =>
            {
                UiDriver.Click(form, "btnSelectFile");
                UiDriver.Get<CheckBox>(form, "chkOptionA").Checked = UiDriver.Get<CheckBox>(form, "chkOptionB").Checked = true;
                UiDriver.Click(form, "btnOk");
                DataGridViewRow row = UiDriver.Get<DataGridView>(form, "dgvMain").Rows[0];
                status = row.Cells[3].Value + row.ErrorText;
            }), asmPath);
            Assert.Equal(new[] { "Auto check-in finished." }, messages);
            Assert.Equal("○", status);
            IEdmFolder5 parent;
            IEdmFile5 file = vault.GetFileFromPath(asmPath, out parent);
            Assert.False(file.IsLocked);
            Assert.Equal("Editing", file.CurrentState.Name);
            Assert.Equal(new[] { Path.Combine(std, "P1.SLDPRT"), Path.Combine(work, "P2.SLDPRT") }, DocData.Load(asmPath).Components.Select(c => Path.GetFullPath(Path.Combine(work, c.Path))));
            string[] log = Directory.GetFiles(new BRIVIMEX.ES.EPDM.Common.AppFolder().CreateCommandFolder(BRIVIMEX.ES.EPDM.Common.AppFolder.EPDMCommand.AutoCheckIn))
                .Select(File.ReadAllLines).Single(lines => lines.Contains("Assembly: " + asmPath));
            Assert.Contains("Reference after: " + Path.Combine(std, "P1.SLDPRT"), log);
            Assert.Contains("Checked in: " + asmPath, log);
            Assert.False(vault.GetFileFromPath(Path.Combine(work, "P2.SLDPRT"), out parent).IsLocked);
            Assert.False(vault.GetFileFromPath(Path.Combine(work, "ASM.SLDDRW"), out parent).IsLocked);
        }
        [Fact]
        public void RefusesAnEmptyListAndFilesThatAreNotAssemblies()
        {
            string root;
            Pdm.NewVault(out root);
            string part = Path.Combine(root, "P1.SLDPRT");
            new DocData { Type = 1 }.Save(part);
            int rows = -1;
            var messages = Pdm.Drive(() => new AutoCheckIn().Run(""), (Action<Form>)(form =>
            {
                UiDriver.Click(form, "btnOk");
                UiDriver.Click(form, "btnSelectFile");
                rows = UiDriver.Get<DataGridView>(form, "dgvMain").Rows.Count;
            }), part);
            Assert.Equal(new[] { "Add assemblies to the list.", "Select assembly files (.sldasm)." }, messages);
            Assert.Equal(0, rows);
        }

        [Fact]
        public void FailsTheRowsWhoseAssemblyOrReferenceNameIsAlreadyAmbiguousInTheVault()
        {
            string root;
            var vault = Pdm.NewVault(out root);
            foreach (string dir in new[] { "A", "B", "Work" }) Directory.CreateDirectory(Path.Combine(root, dir));
            Pdm.CheckIn(vault, Path.Combine(root, "A", "ASM1.SLDASM"), new DocData { Type = 2 });
            Pdm.CheckIn(vault, Path.Combine(root, "A", "P1.SLDPRT"), new DocData { Type = 1 });
            Pdm.CheckIn(vault, Path.Combine(root, "B", "P1.SLDPRT"), new DocData { Type = 1 });
            string asm1 = Path.Combine(root, "Work", "ASM1.SLDASM"), asm2 = Path.Combine(root, "Work", "ASM2.SLDASM");
            new DocData { Type = 2 }.Save(asm1);
            var asm = new DocData { Type = 2 };
            asm.Components.Add(new ComponentData { Name = "P1-1", Path = "P1.SLDPRT" });
            asm.Save(asm2);
            Func<string, string> run = path =>
            {
                string result = null;
                Pdm.Drive(() => new AutoCheckIn().Run(""), (Action<Form>)(form =>
                {
                    UiDriver.Click(form, "btnSelectFile");
                    UiDriver.Click(form, "btnOk");
                    DataGridViewRow row = UiDriver.Get<DataGridView>(form, "dgvMain").Rows[0];
                    result = row.Cells[3].Value + " " + row.ErrorText.Trim();
                }), path);
                return result;
            };
            var results = new[] { run(asm1), run(asm2) };
            Assert.Equal(new[] { "× The assembly is already checked in to the vault.", "× Several vault files have this name: P1.SLDPRT" }, results);
        }
    }

    public class CheckInAgreeTests
    {
        private static readonly string Rules = Path.Combine(new BRIVIMEX.ES.EPDM.Common.AppFolder().CreateCommandFolder(BRIVIMEX.ES.EPDM.Common.AppFolder.EPDMCommand.CheckInAgree), "CheckInAgree.xml");

        /// <summary>Each test starts without rules.</summary>
        public CheckInAgreeTests() { File.Delete(Rules); }

        [Fact]
        public void RegistersTheFileThatKeepsTheRulesCheckedInUnderItsFolder()
        {
            string root;
            var vault = Pdm.NewVault(out root);
            string source = Path.Combine(Cad.NewFolder(), "Parts");
            Directory.CreateDirectory(source);
            new DocData { Type = 1 }.Save(Path.Combine(source, "P001.SLDPRT"));
            new DocData { Type = 1 }.Save(Path.Combine(source, "X.SLDPRT"));
            File.WriteAllText(Path.Combine(source, "note.txt"), "");
            string parts = vault.Name + Path.DirectorySeparatorChar + "Parts";
            var info = new List<string>();
            var messages = Pdm.Drive(() => new BRIVIMEX.ES.EPDM.CheckInAgree.CheckInAgree().Run("", vault.Name, vault.RootFolder.ID), (Action<Form>)(f =>
            {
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
            }), (Action<Form>)(rules =>
            {
                UiDriver.Get<TextBox>(rules, "txtToFld").Text = parts;
                UiDriver.Get<TextBox>(rules, "txtFileNameReg").Text = @"^P\d+\.SLDPRT$";
                UiDriver.Click(rules, "btnAdd");
            }));
            Assert.Equal(new[] { "P001.SLDPRT:0:" + parts, "X.SLDPRT:2:" + parts }, info.OrderBy(i => i));
            Assert.Equal(new[] { "1 file(s) added." }, messages);
            IEdmFolder5 folder;
            IEdmFile5 added = vault.GetFileFromPath(Path.Combine(root, "Parts", "P001.SLDPRT"), out folder);
            Assert.False(added.IsLocked);
            Assert.Equal(1, added.CurrentVersion);
            Assert.Null(folder.GetFile("X.SLDPRT"));
            // The rules were saved in CheckInAgree.xml; the next run reads them.
            Assert.True(File.Exists(Rules));
            var rules = new List<string>();
            Pdm.Drive(() => new BRIVIMEX.ES.EPDM.CheckInAgree.CheckInAgree().Run("", vault.Name, vault.RootFolder.ID), (Action<Form>)(f =>
                rules.AddRange(UiDriver.Get<System.Data.DataSet>(f, "dsAgree").Tables["TFOLDER"].Rows.Cast<System.Data.DataRow>().Select(r => r["Path"] + " " + r["NamePat"]))));
            Assert.Equal(new[] { parts + @" ^P\d+\.SLDPRT$" }, rules);
        }

        /// <summary>Puts files on the clipboard and pastes them onto a folder of the vault tree ("/" between names).</summary>
        private static void Paste(Form form, string folder, params string[] files)
        {
            var data = new DataObject();
            data.SetData(DataFormats.FileDrop, files);
            Clipboard.SetDataObject(data);
            var tree = UiDriver.Get<TreeView>(form, "tvVaultList");
            TreeNodeCollection nodes = tree.Nodes;
            TreeNode node = null;
            foreach (string name in folder.Split('/'))
            {
                node = nodes.Cast<TreeNode>().First(n => n.Text == name);
                nodes = node.Nodes;
            }
            tree.SelectedNode = null;
            tree.SelectedNode = node;
            UiDriver.Click(form, "btnPaste");
        }

        private static List<string> Rows(Form form)
        {
            return UiDriver.Get<System.Data.DataSet>(form, "dsAgree").Tables["TFILE"].Rows.Cast<System.Data.DataRow>()
                .Select(r => r["Name"] + ":" + r["Info"]).OrderBy(r => r).ToList();
        }

        [Fact]
        public void WarnsOfTheWrongFolderNameAndMissingOrUnreadableProperties()
        {
            string root;
            var vault = Pdm.NewVault(out root);
            foreach (string dir in new[] { "Parts/Sub", "Other" }) Directory.CreateDirectory(Path.Combine(root, dir));
            string source = Cad.NewFolder();
            var described = new DocData { Type = 1 };
            described.Properties.Add(new PropData { Name = "Description", Value = "Plate" });
            described.Save(Path.Combine(source, "P1.SLDPRT"));
            new DocData { Type = 1 }.Save(Path.Combine(source, "X.SLDPRT"));
            new DocData { Type = 1 }.Save(Path.Combine(source, "P2.SLDPRT"));
            File.WriteAllText(Path.Combine(source, "P3.SLDPRT"), "not a document");
            new DocData { Type = 3 }.Save(Path.Combine(source, "D.SLDDRW"));
            var rows = new List<string>();
            var blank = new HashSet<string>();
            var messages = Pdm.Drive(() => new BRIVIMEX.ES.EPDM.CheckInAgree.CheckInAgree().Run("", vault.Name, vault.RootFolder.ID), (Action<Form>)(f =>
            {
                UiDriver.Click(f, "btnAgreeEdit");
                Paste(f, vault.Name + "/Parts/Sub", Path.Combine(source, "P1.SLDPRT"), Path.Combine(source, "X.SLDPRT"));
                Paste(f, vault.Name + "/Parts", Path.Combine(source, "P3.SLDPRT"));
                Paste(f, vault.Name + "/Other", Path.Combine(source, "P2.SLDPRT"), Path.Combine(source, "D.SLDDRW"));
                rows.AddRange(Rows(f));
                // The rows whose warning cell is drawn in one colour, without an image.
                var grid = UiDriver.Get<DataGridView>(f, "dgvList");
                var shot = new System.Drawing.Bitmap(grid.Width, grid.Height);
                grid.DrawToBitmap(shot, grid.ClientRectangle);
                foreach (DataGridViewRow row in grid.Rows)
                {
                    var cell = grid.GetCellDisplayRectangle(grid.Columns["ClmImgWarn"].Index, row.Index, false);
                    if (Enumerable.Range(cell.Left + 2, cell.Width - 4).All(x => Enumerable.Range(cell.Top + 2, cell.Height - 4).All(y => shot.GetPixel(x, y) == shot.GetPixel(cell.Left + 2, cell.Top + 2))))
                        blank.Add((string)row.Cells["nameDataGridViewTextBoxColumn"].Value);
                }
            }), (Action<Form>)(rules =>
            {
                UiDriver.Get<TextBox>(rules, "txtToFld").Text = vault.Name + "/Parts";
                UiDriver.Get<TextBox>(rules, "txtFileNameReg").Text = "^P";
                UiDriver.Get<Label>(rules, "lblProp").Text = "Description";
                UiDriver.Click(rules, "btnAdd");
            }));
            // 1: folder, 2: name, 4: properties, 8: the document could not be read.
            Assert.Equal(new[] { "D.SLDDRW:0", "P1.SLDPRT:0", "P2.SLDPRT:1", "P3.SLDPRT:12", "X.SLDPRT:6" }, rows);
            Assert.Superset(new HashSet<string> { "D.SLDDRW", "P1.SLDPRT" }, blank);
            Assert.Equal(new[] { "The document could not be read through the Document Manager.\n" + Path.Combine(source, "P3.SLDPRT") }, messages);
        }

        [Fact]
        public void RegisterCopiesOverAFileCheckedOutToTheUserAndRefusesOneCheckedIn()
        {
            string root;
            var vault = Pdm.NewVault(out root);
            Directory.CreateDirectory(Path.Combine(root, "Parts"));
            new DocData { Type = 1 }.Save(Path.Combine(root, "Parts", "A.SLDPRT"));
            vault.GetFolderFromPath(Path.Combine(root, "Parts")).AddFile(0, Path.Combine(root, "Parts", "A.SLDPRT"));
            Pdm.CheckIn(vault, Path.Combine(root, "Parts", "B.SLDPRT"), new DocData { Type = 1 });
            string source = Cad.NewFolder();
            var changed = new DocData { Type = 1 };
            changed.Properties.Add(new PropData { Name = "Description", Value = "New" });
            changed.Save(Path.Combine(source, "A.SLDPRT"));
            changed.Save(Path.Combine(source, "B.SLDPRT"));
            var messages = Pdm.Drive(() => new BRIVIMEX.ES.EPDM.CheckInAgree.CheckInAgree().Run("", vault.Name, vault.RootFolder.ID), (Action<Form>)(f =>
            {
                Paste(f, vault.Name + "/Parts", Path.Combine(source, "A.SLDPRT"), Path.Combine(source, "B.SLDPRT"));
                UiDriver.Click(f, "btnRun");
            }));
            Assert.Equal(new[] { "1 file(s) updated.\r\n1 error(s):\r\n" + vault.Name + "/Parts/B.SLDPRT :\r\nThe file in the vault is not checked out to you." }, messages);
            IEdmFolder5 folder;
            IEdmFile5 file = vault.GetFileFromPath(Path.Combine(root, "Parts", "A.SLDPRT"), out folder);
            Assert.False(file.IsLocked);
            Assert.Equal("New", DocData.Load(Path.Combine(root, "Parts", "A.SLDPRT")).Properties[0].Value);
        }
    }

    public class PropertyEditPdmTests
    {
        /// <summary>
        /// A vault whose card for parts shows "Description" and the integer "Qty", and whose card for
        /// assemblies only "Description"; an assembly and its part, both added and so checked out to the user.
        /// </summary>
        private static EdmVault5 AssemblyInVault(out string asmPath, out string partPath)
        {
            string root;
            var vault = Pdm.NewVault(out root);
            VaultData data = VaultData.Load(root);
            data.Variables.Add(new VariableData { Id = data.NextId++, Name = "Description" });
            data.Variables.Add(new VariableData { Id = data.NextId++, Name = "Qty", Type = EdmVariableType.EdmVarType_Int });
            data.Cards.Add(new CardData { Extensions = "sldprt", Controls = { new ControlData { Variable = "Description" }, new ControlData { Variable = "Qty" } } });
            data.Cards.Add(new CardData { Extensions = "sldasm", Controls = { new ControlData { Variable = "Description" } } });
            data.Save(root);
            partPath = Path.Combine(root, "P1.SLDPRT");
            asmPath = Path.Combine(root, "ASM.SLDASM");
            new DocData { Type = 1 }.Save(partPath);
            var asm = new DocData { Type = 2 };
            asm.Components.Add(new ComponentData { Name = "P1-1", Path = "P1.SLDPRT" });
            asm.Save(asmPath);
            vault.RootFolder.AddFile(0, partPath);
            vault.RootFolder.AddFile(0, asmPath);
            IEdmFile5 part = vault.RootFolder.GetFile("P1.SLDPRT");
            part.UnlockFile(0, "");
            part.LockFile(0, 0);
            data = VaultData.Load(root);
            data.File(vault.RootFolder.ID, "P1.SLDPRT").Revision = "A";
            data.Save(root);
            return vault;
        }

        private static object Value(EdmVault5 vault, string path, string name)
        {
            IEdmFolder5 folder;
            object value;
            vault.GetFileFromPath(path, out folder).GetEnumeratorVariable().GetVar(name, "Default", out value);
            return value;
        }

        private static void Edit(DataGridView grid, int row, string column, string value)
        {
            grid.CurrentCell = grid.Rows[row].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == column).Index];
            grid.CurrentCell.Value = value;
        }

        [Fact]
        public void UpdateWritesTheChangedVariablesOfTheAssemblyAndItsPart()
        {
            string asmPath, partPath;
            var vault = AssemblyInVault(out asmPath, out partPath);
            string csv = Path.Combine(Cad.NewFolder(), "values.CSV");
            var messages = Pdm.Drive(() => new BRIVIMEX.ES.EPDM.PropertyEditPDM.PropertyEditPDM().Run(asmPath, ""), (Action<Form>)(f =>
            {
                var grid = UiDriver.Get<DataGridView>(f, "dgvProperty");
                Edit(grid, 1, "Qty", "3");
                Edit(grid, 1, "Description", "Plate");
                Edit(grid, 0, "Description", "Frame");
                grid.BeginEdit(true);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                UiDriver.Click(f, "btnUpdate");
                UiDriver.Click(f, "btnOutput");
            }), csv);
            Assert.Equal(new[] { "The values were written.", "The CSV file was written." }, messages);
            Assert.Equal(new[] { "File,Configuration,Version,Revision,Checked out by,Checked out,Description,Qty",
                "ASM.SLDASM,Default,0,," + Environment.UserName + ",Yes,Frame,", "P1.SLDPRT,Default,1,A," + Environment.UserName + ",Yes,Plate,3" }, File.ReadAllLines(csv));
            Assert.Equal("Frame", Value(vault, asmPath, "Description"));
            Assert.Equal("Plate", Value(vault, partPath, "Description"));
            Assert.Equal("3", Value(vault, partPath, "Qty"));
        }

        [Fact]
        public void AnIntegerVariableRefusesText()
        {
            string asmPath, partPath;
            AssemblyInVault(out asmPath, out partPath);
            var messages = Pdm.Drive(() => new BRIVIMEX.ES.EPDM.PropertyEditPDM.PropertyEditPDM().Run(asmPath, ""), (Action<Form>)(f =>
            {
                var grid = UiDriver.Get<DataGridView>(f, "dgvProperty");
                grid.CurrentCell = grid.Rows[1].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == "Qty").Index];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "two";
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.CancelEdit();
            }));
            Assert.Equal(new[] { "Enter a whole number." }, messages);
        }

        [Fact]
        public void UpdateListsTheFilesNoLongerCheckedOutToTheUser()
        {
            string asmPath, partPath;
            var vault = AssemblyInVault(out asmPath, out partPath);
            var listed = new List<string>();
            var messages = Pdm.Drive(() => new BRIVIMEX.ES.EPDM.PropertyEditPDM.PropertyEditPDM().Run(asmPath, ""), (Action<Form>)(f =>
            {
                Edit(UiDriver.Get<DataGridView>(f, "dgvProperty"), 1, "Description", "Plate");
                vault.RootFolder.GetFile("P1.SLDPRT").UnlockFile(0, "");
                UiDriver.Click(f, "btnUpdate");
            }), (Action<Form>)(log => listed.AddRange(log.Controls.OfType<TextBox>().Single().Lines)));
            Assert.Empty(messages);
            Assert.Equal(new[] { partPath }, listed);
            Assert.Null(Value(vault, partPath, "Description"));
        }

        [Fact]
        public void RunRefusesNoFileAndOtherFileTypes()
        {
            var tool = new BRIVIMEX.ES.EPDM.PropertyEditPDM.PropertyEditPDM();
            var messages = Pdm.Drive(() => { tool.Run("", ""); tool.Run(Path.Combine(Cad.NewFolder(), "a.txt"), ""); });
            Assert.Equal(new[] { "No file is selected.", "Select an assembly, part or drawing file." }, messages);
        }
    }
}
