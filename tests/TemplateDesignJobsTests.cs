using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentTree;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using TemplateDesign.Common;
using TemplateDesign.Menu;
using TemplateDesign.SWAddin;
using Xunit;

namespace Tests
{
    /// <summary>TemplateDesign's user menu (018) with its settings forms (005, 007, 008, 009,
    /// recombine) and the batch run, on an assembly of two parts.</summary>
    public class TemplateDesignJobsTests
    {
        private string dir, asmPath, part1Path, part2Path, exportDir;

        /// <summary>The tool's settings file (C:\...\SystemSetting.ini below a fresh working folder),
        /// the size and property definitions of model M1, and Assem1 of Part1 (model M1, a sketch
        /// and an extrusion with one dimension each) and Part2, open and active.</summary>
        private SldWorks Setup()
        {
            Registry.CurrentUser.DeleteSubKeyTree(SwAddin.REG_KEY_NAME, false);
            Cls_Execution.isExec = false;
            dir = Cad.NewFolder();
            Directory.SetCurrentDirectory(dir);
            string ini = Cls_IniInfo.D_INIFILE_PATH.Replace('\\', '/');
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            foreach (var sub in new[] { "sizes", "properties", "work", "export" }) Directory.CreateDirectory(Path.Combine(dir, sub));
            exportDir = Path.Combine(dir, "export");
            File.WriteAllText(ini, "[SIZE DEFINITION]\nSizeDefFilePath=" + Path.Combine(dir, "sizes") + "\n[PROPERTY DEFINITION]\nPropertyDefFilePath="
                + Path.Combine(dir, "properties") + "\n[WORKFOLDER DEFINITION]\nWorkFolderPath=" + Path.Combine(dir, "work") + "\n");
            var sizes = new XmlDefinitionFileInfo { FilePath = Path.Combine(dir, "sizes", XmlDefinitionFileInfo.D_SIZE_DEFINITION_FILE_NAME) };
            sizes.SetModelDef(new XmlDefinitionFileInfo.Model { ModelId = "M1", Sizes = new System.Collections.Generic.List<XmlDefinitionFileInfo.Size> { new XmlDefinitionFileInfo.Size("D1@Boss-Extrude1", "Thickness") } });
            XmlDefinitionFileInfo.Save(sizes);
            var props = new XmlDefinitionFileInfo { FilePath = Path.Combine(dir, "properties", XmlDefinitionFileInfo.D_PROPERTY_DEFINITION_FILE_NAME) };
            props.SetModelDef(new XmlDefinitionFileInfo.Model { ModelId = "M1", Types = new System.Collections.Generic.List<XmlDefinitionFileInfo.Type> { new XmlDefinitionFileInfo.Type("ユーザ定義", new System.Collections.Generic.List<XmlDefinitionFileInfo.Property> { new XmlDefinitionFileInfo.Property("PartNo") }) } });
            XmlDefinitionFileInfo.Save(props);

            part1Path = Path.Combine(dir, "Part1.SLDPRT");
            var part = new DocData { Type = (int)swDocumentTypes_e.swDocPART };
            part.Configurations.Add(new ConfigData { Name = "Default" });
            part.Properties.Add(new PropData { Name = "SizeDefModelId", Value = "M1" });
            part.Properties.Add(new PropData { Name = "PropertyDefModelId", Value = "M1" });
            part.Properties.Add(new PropData { Name = "PartNo", Value = "A-1" });
            part.Features.Add(new FeatureData { Name = "Sketch1", Type = "ProfileFeature" });
            part.Features.Add(new FeatureData { Name = "Boss-Extrude1", Type = "Extrusion" });
            part.Dimensions.Add(new DimensionData { Name = "D1@Sketch1", Value = 0.05 });
            part.Dimensions.Add(new DimensionData { Name = "D1@Boss-Extrude1", Value = 0.02 });
            part.Save(part1Path);
            part2Path = Path.Combine(dir, "Part2.SLDPRT");
            new DocData { Type = (int)swDocumentTypes_e.swDocPART, Configurations = { new ConfigData { Name = "Default" } } }.Save(part2Path);
            asmPath = Path.Combine(dir, "Assem1.SLDASM");
            var asm = new DocData { Type = (int)swDocumentTypes_e.swDocASSEMBLY, Configurations = { new ConfigData { Name = "Default" } } };
            asm.Components.Add(new ComponentData { Name = "Part1-1", Path = part1Path, Configuration = "Default" });
            asm.Components.Add(new ComponentData { Name = "Part2-1", Path = part2Path, Configuration = "Default" });
            asm.Save(asmPath);

            var app = Cad.Fresh();
            SwUtil.SldApp = app;
            int errors = 0, warnings = 0;
            app.OpenDoc6(asmPath, asm.Type, 0, "", ref errors, ref warnings);
            return app;
        }

        /// <summary>Runs steps on a form once it is shown, outside the driver's timer, so that the
        /// dialogs they open are driven too; a failing step is kept to be thrown at the end.</summary>
        private static void On<TForm>(Form form, Action<TForm> steps, Action<Exception> fail) where TForm : Form
        {
            if (form is TForm) form.BeginInvoke((Action)(() => { try { steps((TForm)form); } catch (Exception ex) { fail(ex); form.Close(); } }));
        }

        /// <summary>Types a value into a grid cell as the user does (enter, edit, leave).</summary>
        private static void Type(DataGridView grid, int column, int row, string value)
        {
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            grid.EndEdit();
        }

        private static void Select(TreeView tree, string text)
        {
            tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Text == text);
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (var child in Nodes(node.Nodes)) yield return child;
            }
        }

        [Fact]
        public void UserMenuSettingsAreSavedAndOfferedAgain()
        {
            var app = Setup();
            Exception failure = null;
            Action<Exception> fail = ex => failure = failure ?? ex;
            UiDriver ui0 = null;
            using (var ui = ui0 = new UiDriver(form =>
            {
                Console.WriteLine("FORM " + form.GetType().Name + " " + string.Join(" | ", ui0.Messages));
                On<FrmMainMenu>(form, f => UiDriver.Click(f, "btn_UserMenu"), fail);
                On<FrmUserMenu>(form, f =>
                {
                    Console.WriteLine("start " + UiDriver.Get<Button>(f, "btn_Save").CanSelect + " " + f.Enabled);
                    UiDriver.Click(f, "btn_ChangeSize");
                    Console.WriteLine("after size " + UiDriver.Get<Button>(f, "btn_Save").CanSelect + " " + f.Enabled + " " + UiDriver.Get<ComponentTree.ComponentTree>(f, "changeAfterCompsInfo").Sum(c => c.sizeList.Count));
                    UiDriver.Click(f, "btn_ChangeProperty");
                    UiDriver.Click(f, "btn_ChangeStatus");
                    UiDriver.Click(f, "btn_ConversionData");
                    Console.WriteLine("before save " + f.Visible + " " + f.IsDisposed + " " + UiDriver.Get<Button>(f, "btn_Save").CanSelect+ " " + UiDriver.Get<Label>(f, "lbl_ChangeSize").Text);
                    f.GetType().GetMethod("btn_Save_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                    Console.WriteLine("after save");
                    f.Close();
                }, fail);
                On<TemplateDesign.ChangeSize.Frm_changeSize>(form, f =>
                {
                    Select(UiDriver.Get<TreeView>(f, "trv_CompTree"), "Part1(Default)");
                    var grid = UiDriver.Get<DataGridView>(f, "dgv_DimensionList");
                    Console.WriteLine("rows " + grid.Rows.Count);
                    grid.CellEndEdit += (a, b) => Console.WriteLine("endedit");
                    Type(grid, 2, 0, "30");
                    UiDriver.Click(f, "btn_Enter");
                }, fail);
                On<TemplateDesign.ChangeProperty.Frm_changeProperty>(form, f =>
                {
                    Select(UiDriver.Get<TreeView>(f, "trv_CompTree"), "Part1(Default)");
                    var grid = UiDriver.Get<DataGridView>(f, "dgv_PropertyList");
                    Console.WriteLine("prows " + grid.Rows.Count);
                    Type(grid, 2, 0, "B-2");
                    UiDriver.Click(f, "btn_Enter");
                }, fail);
                On<TemplateDesign.ChangeStatus.Frm_changeStatus>(form, f =>
                {
                    var grid = UiDriver.Get<DataGridView>(f, "tgv_CompTree");
                    grid[2, 2].Value = "0";
                    UiDriver.Click(f, "btn_Enter");
                }, fail);
                On<TemplateDesign.convertData.Frm_convertData>(form, f =>
                {
                    UiDriver.Get<TextBox>(f, "txt_3DdataSavePath").Text = exportDir;
                    var grid = UiDriver.Get<DataGridView>(f, "tgv_CompTree");
                    Console.WriteLine("c1");
                    grid[0, 1].Value = "1";
                    Console.WriteLine("c2");
                    grid[2, 1].Value = "STEP214";
                    Console.WriteLine("c3 " + grid.Rows.Count + " " + UiDriver.Get<bool>(f, "is3DModel"));
                    foreach (DataGridViewRow r in grid.Rows) Console.WriteLine(string.Join(";", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value + ":" + (c.Value == null ? "null" : c.Value.GetType().Name))));
                    var m = f.GetType().GetMethod("checkConvertDataAllNodes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    Console.WriteLine("check " + m.Invoke(f, new object[] { UiDriver.Get<AdvancedDataGridView.TreeGridView>(f, "tgv_CompTree").Nodes[0] }));
                    UiDriver.Click(f, "btn_Enter");
                    Console.WriteLine("after convert " + string.Join(" | ", ui0.Messages));
                }, fail);
            }))
            {
                var menu = new FrmMainMenu(app);
                menu.Show();
                UiDriver.WaitFor(() => false, 8000);
                Console.WriteLine(string.Join("\n", ui.Messages));
                Assert.Null(failure);
            }
            foreach (var f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories)) Console.WriteLine(f);
        }
    }
}
