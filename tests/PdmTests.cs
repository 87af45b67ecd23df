using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIVIMEX.ES.EPDM;
using EPDM.Interop.epdm;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>Test support: vault views and a driver for a job's window.</summary>
    public static class Pdm
    {
        /// <summary>
        /// Runs a job and answers the windows it opens, in order, with the next answer: a path
        /// for a file or folder dialog, or steps (an Action of Form) run on the window's own loop,
        /// after which it is closed. Message boxes are answered Yes/OK. Gives their texts.
        /// </summary>
        public static List<string> Drive(Action job, params object[] answers)
        {
            var queue = new Queue<object>(answers);
            Exception failure = null;
            using (var ui = new UiDriver(f =>
            {
                if (queue.Count == 0) return;
                object next = queue.Dequeue();
                var steps = next as Action<Form>;
                if (steps == null) Answer(f, (string)next);
                else f.BeginInvoke((MethodInvoker)(() =>
                {
                    try { steps(f); }
                    catch (Exception e) { failure = failure ?? e; }
                    finally { if (!f.IsDisposed && f.Visible) f.Close(); }
                }));
            }))
            {
                job();
                if (failure != null) throw new Exception("A step on a window failed.", failure);
                return ui.Messages;
            }
        }

        /// <summary>Runs one of the add-in's commands, by its menu text, on the selected path.</summary>
        public static void Command(EdmVault5 vault, string name, string path, int fileId = 0, int folderId = 0)
        {
            var info = new EdmAddInInfo();
            var commands = new EdmCmdMgr();
            var addIn = new EPDMAddIn();
            addIn.GetAddInInfo(ref info, vault, commands);
            var cmd = new EdmCmd { mlCmdID = commands.Commands.First(c => c.Value == name).Key, mpoVault = vault };
            var data = new[] { new EdmCmdData { mbsStrData1 = path, mlObjectID1 = fileId, mlObjectID2 = folderId } };
            addIn.OnCmd(ref cmd, ref data);
        }

        /// <summary>Adds a document file of the stand-in to the vault and checks it in.</summary>
        public static void CheckIn(EdmVault5 vault, string path, SolidWorks.Interop.sldworks.DocData doc)
        {
            doc.Save(path);
            IEdmFolder5 folder = vault.GetFolderFromPath(Path.GetDirectoryName(path));
            folder.AddFile(0, path);
            folder.GetFile(Path.GetFileName(path)).UnlockFile(0, "");
        }

        private static void Answer(Form dialogForm, string path)
        {
            var dialog = dialogForm.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Select(f => f.GetValue(dialogForm)).OfType<CommonDialog>().First();
            var folder = dialog as FolderBrowserDialog;
            if (folder != null) folder.SelectedPath = path;
            else UiDriver.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            UiDriver.Click(dialog, folder != null ? "okButton" : "openSaveButton");
        }

        public static EdmVault5 NewVault(out string root)
        {
            root = Path.Combine(Cad.NewFolder(), "Vault" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            File.WriteAllText(Path.Combine(root, "desktop.ini"), "[Conisio]\r\nVaultID=1\r\n");
            var vault = new EdmVault5();
            vault.LoginAuto(vault.GetVaultNameFromPath(root), 0);
            return vault;
        }
    }

    public class PdmAddInTests
    {
        [Fact]
        public void GetAddInInfoRegistersOneCommandPerEntryClass()
        {
            string root;
            var vault = Pdm.NewVault(out root);
            var info = new EdmAddInInfo();
            var commands = new EdmCmdMgr();
            new EPDMAddIn().GetAddInInfo(ref info, vault, commands);
            Assert.Equal("BRIVIMEX PDM Add-in", info.mbsAddInName);
            Assert.Equal(new[] { "Auto Check-in", "Check-in Agreement", "Paste E-Sign", "Property Edit", "BOM Output", "Language",
                "Assembly Information Output", "Diversion" }, commands.Commands.Select(c => c.Value));
            Assert.Equal(8, commands.Commands.Select(c => c.Key).Distinct().Count());
        }

        [Fact]
        public void SetLanguageWritesTheChoiceThatTheAddInReadsAtStart()
        {
            string root;
            var vault = Pdm.NewVault(out root);
            var messages = Pdm.Drive(() => Pdm.Command(vault, "Language", root), (Action<Form>)(form =>
            {
                UiDriver.Get<RadioButton>(form, "rdoEnglish").Checked = true;
                UiDriver.Click(form, "btnOK");
            }));
            Assert.Equal(new[] { "The language is set. It takes effect the next time the add-in starts." }, messages);
            Assert.Equal("en-US", BRIVIMEX.ES.SWAT.Common.CultureSet.GetIniCulture());
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            var info = new EdmAddInInfo();
            new EPDMAddIn().GetAddInInfo(ref info, vault, new EdmCmdMgr());
            Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
        }

        [Fact]
        public void BomOutputWritesTheTreeAndTheSummedPartsList()
        {
            string root;
            var vault = Pdm.NewVault(out root);
            Pdm.CheckIn(vault, Path.Combine(root, "A.SLDPRT"), new DocData { Type = 1 });
            Pdm.CheckIn(vault, Path.Combine(root, "B.SLDPRT"), new DocData { Type = 1 });
            Pdm.CheckIn(vault, Path.Combine(root, "SUB.SLDASM"), Assembly("A.SLDPRT", "A.SLDPRT"));
            Pdm.CheckIn(vault, Path.Combine(root, "TOP.SLDASM"), Assembly("SUB.SLDASM", "B.SLDPRT"));
            string dir = Cad.NewFolder(), tree = Path.Combine(dir, "tree.csv"), parts = Path.Combine(dir, "parts.csv");
            var messages = Pdm.Drive(() => Pdm.Command(vault, "BOM Output", Path.Combine(root, "TOP.SLDASM")), tree, parts);
            Assert.Equal(new[] { "The CSV files were written." }, messages);
            Assert.Equal(new[] { "File name,Quantity", "TOP.SLDASM,1", "SUB.SLDASM,1", "  A.SLDPRT,2", "B.SLDPRT,1" }, File.ReadAllLines(tree));
            Assert.Equal(new[] { "File name,Quantity", "TOP.SLDASM,1", "A.SLDPRT,2", "B.SLDPRT,1" }, File.ReadAllLines(parts));
        }

        [Fact]
        public void BomOutputRefusesAPart()
        {
            string root;
            var vault = Pdm.NewVault(out root);
            Pdm.CheckIn(vault, Path.Combine(root, "A.SLDPRT"), new DocData { Type = 1 });
            var messages = Pdm.Drive(() => Pdm.Command(vault, "BOM Output", Path.Combine(root, "A.SLDPRT")));
            Assert.Equal(new[] { "Select an assembly file." }, messages);
        }

        private static DocData Assembly(params string[] components)
        {
            var doc = new DocData { Type = 2 };
            doc.Components.AddRange(components.Select(c => new ComponentData { Name = c, Path = c }));
            return doc;
        }
    }
}
