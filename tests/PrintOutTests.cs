using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using BRIVIMEX.ES.SWAT.PrintOut;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;

namespace Tests
{
    public class PrintOutTests
    {
        private static string Res(string name)
        {
            return new ResourceManager("BRIVIMEX.ES.SWAT.PrintOut.Properties.Resources", typeof(PrintOut).Assembly).GetString(name);
        }

        /// <summary>The printer of the tries: a queue of the system's print service (CUPS) that
        /// discards what it gets, added when it is missing. Nothing is sent to it: the CAD
        /// stand-in records the prints.</summary>
        private static string Printer()
        {
            const string name = "PrintOutTest";
            if (!PrinterSettings.InstalledPrinters.Cast<string>().Contains(name))
            {
                Process.Start("/usr/sbin/cupsd").WaitForExit();
                Process.Start("/usr/sbin/lpadmin", "-p " + name + " -E -v file:///dev/null -m drv:///sample.drv/generic.ppd").WaitForExit();
            }
            return name;
        }

        private static string Save(DocData data, string dir, string name)
        {
            string path = Path.Combine(dir, name);
            data.Save(path);
            return path;
        }

        private static string Drawing(string dir, string name, double width, double height)
        {
            var data = new DocData { Type = (int)swDocumentTypes_e.swDocDRAWING };
            data.Sheets.Add(new SheetData { Name = "Sheet1", Width = width, Height = height });
            data.Sheets.Add(new SheetData { Name = "Sheet2", Width = width, Height = height });
            return Save(data, dir, name);
        }

        /// <summary>Runs the command with the window driven by the steps given; file dialogs
        /// take the files of Pick, the print settings take Settings.</summary>
        private static UiDriver Drive(System.Action<Form> steps)
        {
            var ui = new UiDriver();
            ui.OnForm = form =>
            {
                if (form is PrintFileList) PropertyEditTests.Later(form, () => steps(form));
                else if (form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm") PickFiles(form, Pick);
                else if (form is PrintSetting) PropertyEditTests.Later(form, () => Settings(form));
            };
            return ui;
        }

        private static string[] Pick;
        private static System.Action<Form> Settings;

        /// <summary>Types the files, full paths in quotes, into a file dialog and opens them.</summary>
        private static void PickFiles(Form dialog, string[] files)
        {
            var controls = Descendants(dialog).ToList();
            controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text =
                files.Length == 1 ? files[0] : string.Join(" ", files.Select(f => "\"" + f + "\""));
            controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child)) yield return grandChild;
            }
        }

        private static SldWorks Start()
        {
            var app = Cad.Fresh();
            app.PrintJobs.Clear();
            SwUtility.SldApp = app;
            return app;
        }

        [Fact]
        public void PrintsTheCheckedDrawingsOnTheChosenPrinter()
        {
            var app = Start();
            string printer = Printer();
            string dir = Cad.NewFolder();
            Pick = new[] { Drawing(dir, "d1.SLDDRW", 0.42, 0.297), Drawing(dir, "d2.SLDDRW", 0.297, 0.21) };
            Settings = form =>
            {
                UiDriver.Get<CheckBox>(form, "chkAllowDocument").Checked = false;
                UiDriver.Get<TextBox>(form, "txtCopies").Text = "2";
                UiDriver.Click(form, "btnOK");
            };
            var sizes = new List<object>();
            var results = new List<object>();
            using (var ui = Drive(form =>
            {
                UiDriver.Click(form, "btnAddFile");
                UiDriver.Click(form, "btnAllChoice");
                UiDriver.Get<ComboBox>(form, "cmbPrinterChoice").SelectedItem = printer;
                UiDriver.Click(form, "btnPrinterSetting");
                File.Delete(Pick[1]);
                UiDriver.Click(form, "btnPrint");
                sizes.AddRange(UiDriver.Get<DataGridView>(form, "grdFileList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colPrintDrawingSize"].Value));
                results.AddRange(UiDriver.Get<DataGridView>(form, "grdFileList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colPrintResult"].Value));
                UiDriver.Click(form, "btnClose");
            }))
            {
                Assert.True(new PrintOut(app).Run());
                Assert.Equal(new[] { Res("MSG_004") + Message.END_PROCESS }, ui.Messages);
            }
            Assert.Equal(new object[] { "A3", "A4_h" }, sizes);
            Assert.Equal(new[] { Res("COL_RESULT2"), Res("COL_RESULT1") }, results);
            Assert.Equal(new[] { Pick[0] }, app.PrintJobs.Select(j => j.Document));
            Assert.All(app.PrintJobs, j => Assert.Equal(printer, j.Printer));
            Assert.All(app.PrintJobs, j => Assert.Equal(2, j.Copies));
            Assert.All(app.PrintJobs, j => Assert.Equal(new[] { "Sheet1", "Sheet2" }, j.Sheets));
            Assert.All(app.PrintJobs, j => Assert.NotEqual(0, j.PageSetup.PrinterPaperSource));
            Assert.Equal(0, app.ApplicationPageSetup.PrinterPaperSource);
            Assert.Empty(app.Documents);
        }

        [Fact]
        public void PrintListKeepsThePrinterAndSettingsOfEachDrawing()
        {
            var app = Start();
            string printer = Printer();
            string dir = Cad.NewFolder();
            string drawing = Drawing(dir, "d1.SLDDRW", 0.42, 0.297), list = Path.Combine(dir, "print.zlst");
            Settings = form =>
            {
                UiDriver.Get<TextBox>(form, "txtCopies").Text = "3";
                UiDriver.Get<RadioButton>(form, "rdoOnlyActiveSheet").Checked = true;
                UiDriver.Click(form, "btnOK");
            };
            using (Drive(form =>
            {
                Pick = new[] { drawing };
                UiDriver.Click(form, "btnAddFile");
                UiDriver.Click(form, "btnAllChoice");
                UiDriver.Get<ComboBox>(form, "cmbPrinterChoice").SelectedItem = printer;
                UiDriver.Click(form, "btnPrinterSetting");
                Pick = new[] { list };
                UiDriver.Click(form, "btnListSave");
                UiDriver.Click(form, "btnClose");
            }))
            {
                new PrintOut(app).Run();
            }
            Assert.Equal(13, File.ReadAllText(list).Trim().Split(',').Length);
            using (Drive(form =>
            {
                UiDriver.Click(form, "btnListRead");
                UiDriver.Click(form, "btnAllChoice");
                UiDriver.Click(form, "btnPrint");
                UiDriver.Click(form, "btnClose");
            }))
            {
                new PrintOut(app).Run();
            }
            var job = app.PrintJobs.Single();
            Assert.Equal(printer, job.Printer);
            Assert.Equal(3, job.Copies);
            Assert.Equal(new[] { "Sheet1" }, job.Sheets);
        }

        [Fact]
        public void ConvertsAnAssemblyAndItsReferencesToStep()
        {
            var app = Start();
            string dir = Cad.NewFolder(), output = Cad.NewFolder();
            var asm = new DocData { Type = (int)swDocumentTypes_e.swDocASSEMBLY };
            foreach (string part in new[] { "p1", "p2" })
            {
                Save(new DocData { Type = (int)swDocumentTypes_e.swDocPART }, dir, part + ".SLDPRT");
                asm.Components.Add(new ComponentData { Name = part + "-1", Path = part + ".SLDPRT" });
            }
            Pick = new[] { Save(asm, dir, "a1.SLDASM") };
            var results = new List<object>();
            using (var ui = Drive(form =>
            {
                UiDriver.Get<TabControl>(form, "tabPrintFileList").SelectedIndex = 1;
                UiDriver.Click(form, "btnConvertAddFile");
                var format = UiDriver.Get<ComboBox>(form, "cmbConvertOutputFormat");
                format.SelectedIndex = format.FindStringExact("STEP AP214");
                UiDriver.Get<TextBox>(form, "txtConvertOutputFolderName").Text = output;
                UiDriver.Click(form, "btnConvertAllChoice");
                UiDriver.Click(form, "btnConvertOutputSetting");
                UiDriver.Click(form, "btnConvertOutput");
                results.AddRange(UiDriver.Get<DataGridView>(form, "grdConvertFileList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colConvertResult"].Value));
                UiDriver.Click(form, "btnConvertClose");
            }))
            {
                new PrintOut(app).Run();
                Assert.Equal(new[] { Res("MSG_030"), Res("MSG_034") + Message.END_PROCESS }, ui.Messages);
            }
            Assert.Equal(Enumerable.Repeat((object)Res("COL_RESULT2"), 3), results);
            Assert.Equal(new[] { "a1.STEP", "p1.STEP", "p2.STEP" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(f => f));
        }

        [Fact]
        public void ConvertsADrawingToOnePdfPerSheet()
        {
            var app = Start();
            string output = Cad.NewFolder();
            Pick = new[] { Drawing(Cad.NewFolder(), "d1.SLDDRW", 0.42, 0.297) };
            using (Drive(form =>
            {
                UiDriver.Get<TabControl>(form, "tabPrintFileList").SelectedIndex = 1;
                UiDriver.Click(form, "btnConvertAddFile");
                var format = UiDriver.Get<ComboBox>(form, "cmbConvertOutputFormat");
                format.SelectedIndex = format.FindStringExact("PDF");
                UiDriver.Get<CheckBox>(form, "chk_Option").Checked = true;
                UiDriver.Get<TextBox>(form, "txtConvertOutputFolderName").Text = output;
                UiDriver.Click(form, "btnConvertAllChoice");
                UiDriver.Click(form, "btnConvertOutputSetting");
                UiDriver.Click(form, "btnConvertOutput");
                UiDriver.Click(form, "btnConvertClose");
            }))
            {
                new PrintOut(app).Run();
            }
            Assert.Contains("Sheets: Sheet1", File.ReadAllText(Path.Combine(output, "d1_Sheet1.PDF")));
            Assert.Contains("Sheets: Sheet2", File.ReadAllText(Path.Combine(output, "d1_Sheet2.PDF")));
        }

        [Fact]
        public void AddingRefusesOtherFilesAndNewerReleases()
        {
            var app = Start();
            string dir = Cad.NewFolder();
            string text = Path.Combine(dir, "notes.txt");
            File.WriteAllText(text, "");
            var newer = new DocData { Type = (int)swDocumentTypes_e.swDocDRAWING, VersionHistory = { "17000[2024/1]" } };
            string newerPath = Save(newer, dir, "newer.SLDDRW");
            int rows = -1;
            using (var ui = Drive(form =>
            {
                Pick = new[] { text };
                UiDriver.Click(form, "btnAddFile");
                Pick = new[] { newerPath };
                UiDriver.Click(form, "btnAddFile");
                rows = UiDriver.Get<DataGridView>(form, "grdFileList").RowCount;
                UiDriver.Click(form, "btnClose");
            }))
            {
                new PrintOut(app).Run();
                Assert.Equal(new[] { Res("MSG_001"), newerPath + Res("MSG_039") }, ui.Messages);
            }
            Assert.Equal(0, rows);
        }
    }
}
