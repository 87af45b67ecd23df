using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using TemplateDesign.Common;
using TemplateDesign.Menu;
using TemplateDesign.SWAddin;
using Xunit;

namespace Tests
{
    /// <summary>The TemplateDesign add-in (019) with its menus (018) and forms (005, 007).</summary>
    public class TemplateDesignTests
    {
        /// <summary>No consent given yet, and a fresh working folder that holds the tool's settings
        /// file at its fixed path (C:\...\SystemSetting.ini, '\' separating folders) when ini is set.</summary>
        private static string Setup(bool ini)
        {
            Registry.CurrentUser.DeleteSubKeyTree(SwAddin.REG_KEY_NAME, false);
            Cls_Execution.isExec = false;
            string dir = Cad.NewFolder();
            Directory.SetCurrentDirectory(dir);
            if (ini)
            {
                string file = Cls_IniInfo.D_INIFILE_PATH.Replace('\\', '/');
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                Directory.CreateDirectory(Path.Combine(dir, "sizes"));
                Directory.CreateDirectory(Path.Combine(dir, "properties"));
                File.WriteAllText(file, "[SIZE DEFINITION]\nSizeDefFilePath=" + Path.Combine(dir, "sizes") + "\n[PROPERTY DEFINITION]\nPropertyDefFilePath="
                    + Path.Combine(dir, "properties") + "\n[WORKFOLDER DEFINITION]\nWorkFolderPath=" + Path.Combine(dir, "work") + "\n");
            }
            return dir;
        }

        /// <summary>A part with two dimensions and a file and a configuration property, open and active.</summary>
        private static ModelDoc2 OpenPart(SldWorks app, string dir)
        {
            var data = new DocData { Type = (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocPART };
            data.Configurations.Add(new ConfigData { Name = "Default", Properties = { new PropData { Name = "Finish", Value = "Paint" } } });
            data.Properties.Add(new PropData { Name = "PartNo", Value = "A-1" });
            data.Features.Add(new FeatureData { Name = "Sketch1", Type = "ProfileFeature" });
            data.Features.Add(new FeatureData { Name = "Boss-Extrude1", Type = "Extrusion" });
            data.Dimensions.Add(new DimensionData { Name = "D1@Sketch1", Value = 0.05 });
            data.Dimensions.Add(new DimensionData { Name = "D1@Boss-Extrude1", Value = 0.02 });
            string path = Path.Combine(dir, "Part1.SLDPRT");
            data.Save(path);
            int errors = 0, warnings = 0;
            return app.OpenDoc6(path, data.Type, 0, "", ref errors, ref warnings);
        }

        [Fact]
        public void ConnectRefusesWithoutLicenseFile()
        {
            Setup(false);
            var app = Cad.Fresh();
            int menuItems = app.MenuItems.Count;
            using (var ui = new UiDriver())
            {
                Assert.False(new SwAddin().ConnectToSW(app, 1));
                Assert.Contains(ui.Messages, m => m.Contains("not licensed"));
            }
            Assert.Equal(menuItems, app.MenuItems.Count);
        }

        private static Form WaitForForm<T>() where T : Form
        {
            Form form = null;
            Assert.True(UiDriver.WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null));
            return form;
        }

        private static object SettingsValue(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(SwAddin.REG_KEY_NAME + "\\" + SwAddin.SUB_KEY_SET))
                return key == null ? null : key.GetValue(name);
        }

        [Fact]
        public void MenuAndToolbarAreAddedPerDocumentTypeAndRemoved()
        {
            Setup(false);
            var app = Cad.Fresh();
            SwUtil.SldApp = app;
            SwUtil.AddinID = 7;
            var addin = new SwAddin();
            // What ConnectToSW does once the licence check has passed.
            typeof(SwAddin).GetMethod("AddCommand", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(addin, null);
            var items = app.MenuItems.Where(m => m.Cookie == 7 && m.ToolbarId == 0).ToList();
            Assert.Equal(new[] { "CallbackCommand(1)" }, items.Where(m => m.DocType == (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocNONE).Select(m => m.Callback));
            var main = items.Where(m => m.Callback == "CallbackCommand(0)").ToList();
            Assert.Equal(3, main.Count);
            Assert.All(main, m => Assert.True(File.Exists(m.Bitmap)));
            Assert.Contains(app.MenuItems, m => m.Cookie == 7 && m.ToolbarId != 0 && m.Callback == "TemplateDesignSupportTools" && m.EnableMethod == "MenuControl_PartAssyDraw");
            Assert.Equal((int)SolidWorks.Interop.swconst.swMenuItemFlags_e.swMenuItem_Enabled, addin.CallbackStatus(0));
            Assert.Equal(0, addin.MenuControl_PartAssyDraw());

            addin.DisconnectFromSW();
            Assert.DoesNotContain(app.MenuItems, m => m.Cookie == 7 || m.Text == "Tempalate Design Support Tools");
        }

        [Fact]
        public void ConsentWithBoxTickedIsNotAskedAgainAndMainMenuOpens()
        {
            Setup(true);
            SwUtil.SldApp = Cad.Fresh();
            var addin = new SwAddin();
            int agreements = 0;
            using (new UiDriver(form =>
            {
                if (!(form is AgreementDispMenu)) return;
                agreements++;
                UiDriver.Get<CheckBox>(form, "checkBox1").Checked = true;
                UiDriver.Click(form, "btnAgree");
            }))
            {
                addin.CallbackCommand((int)Enums.MenuCommand.TemplateDesignSupportTools);
                WaitForForm<FrmMainMenu>().Close();
                Assert.Equal(1, SettingsValue("Application00"));

                addin.CallbackCommand((int)Enums.MenuCommand.TemplateDesignSupportTools);
                WaitForForm<FrmMainMenu>().Close();
            }
            Assert.Equal(1, agreements);
        }

        [Fact]
        public void ConsentDeclinedOpensNoMenu()
        {
            Setup(true);
            SwUtil.SldApp = Cad.Fresh();
            int menus = Application.OpenForms.OfType<FrmMainMenu>().Count();
            using (new UiDriver(form => { if (form is AgreementDispMenu) UiDriver.Click(form, "btnCancel"); }))
            {
                new SwAddin().TemplateDesignSupportTools();
                Assert.False(UiDriver.WaitFor(() => Application.OpenForms.OfType<FrmMainMenu>().Count() > menus, 1000));
            }
            Assert.Null(SettingsValue("Application00"));
            Assert.False(Cls_Execution.isExec);
        }

        [Fact]
        public void VersionCommandShowsLicenceDates()
        {
            Setup(false);
            var app = Cad.Fresh();
            var addin = new SwAddin();
            string term = null;
            using (new UiDriver(form =>
            {
                if (!(form is VersionDispMenu)) return;
                term = UiDriver.Get<Label>(form, "lblContractTerm").Text;
                form.Close();
            }))
            {
                addin.ConnectToSW(app, 1);
                addin.CallbackCommand((int)Enums.MenuCommand.VersionDispMenu);
            }
            Assert.Equal(" - ", term);
            Assert.False(Cls_Execution.isExec);
            using (var dialog = new VersionDispMenu("2025/04/01", "2026/03/31"))
                Assert.Equal("2025/04/01 - 2026/03/31", UiDriver.Get<Label>(dialog, "lblContractTerm").Text);
        }

        [Fact]
        public void LicenceNoticeNotShownAgainWhenTicked()
        {
            Setup(false);
            using (var notice = new LicenseInfomation())
            {
                notice.Show();
                UiDriver.Get<CheckBox>(notice, "chkNoDisplay").Checked = true;
                UiDriver.Click(notice, "btnOK");
            }
            Assert.Equal(1, SettingsValue("Application99"));
        }

        [Fact]
        public void ModelEventsAttachUntilTheDocumentCloses()
        {
            string dir = Setup(false);
            var app = Cad.Fresh();
            var part = OpenPart(app, dir);
            var drawing = (ModelDoc2)app.NewDocument("x.drwdot", 0, 0.42, 0.297);
            var handlers = new[] { new SwAddin.ModelEventsHandler(part), new SwAddin.ModelEventsHandler(drawing) };
            foreach (var handler in handlers) handler.Attach();
            using (var ui = new UiDriver())
            {
                part.Extension.get_CustomPropertyManager("").Add2("Mark", 30, "1");
                drawing.Extension.get_CustomPropertyManager("").Add2("Mark", 30, "2");
                Assert.Equal(new[] { "ChangeCustomPropertyNotify:Mark,,,1,30", "ChangeCustomPropertyNotify:Mark,,,2,30" }, ui.Messages);

                app.CloseDoc(part.GetPathName());
                part.Extension.get_CustomPropertyManager("").Set2("Mark", "3");
                Assert.Equal(2, ui.Messages.Count);
            }
        }

        /// <summary>Ticks the grid row whose column holds name, and sets its other cells.</summary>
        private static void Tick(Form form, string grid, int column, string name, params object[] cells)
        {
            var row = UiDriver.Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[column].Value == name);
            row.Cells[0].Value = true;
            for (int i = 0; i + 1 < cells.Length; i += 2) row.Cells[(int)cells[i]].Value = cells[i + 1];
        }

        [Fact]
        public void ModelIdAndDefinitionsMadeFromTheMainMenuDriveTheSizeForm()
        {
            string dir = Setup(true);
            var app = Cad.Fresh();
            SwUtil.SldApp = app;
            var part = OpenPart(app, dir);
            int sizeRows = 0;
            using (var ui = new UiDriver(form => form.BeginInvoke((MethodInvoker)(() =>
            {
                if (form is TemplateDesign.SetModelId.FrmSetModelId)
                {
                    UiDriver.Get<TextBox>(form, "txt_SizeDefModelId").Text = "M1";
                    UiDriver.Get<TextBox>(form, "txt_PropertyDefModelId").Text = "P1";
                    UiDriver.Click(form, "btn_OK");
                }
                else if (form is TemplateDesign.SizeDefinition.FrmCreateSizeDefinition)
                {
                    sizeRows = UiDriver.Get<DataGridView>(form, "dgv_SizeList").Rows.Count;
                    Tick(form, "dgv_SizeList", 1, "D1@Sketch1", 3, "Width");
                    UiDriver.Click(form, "btn_Save");
                    form.Close();
                }
                else if (form is TemplateDesign.PropertyDefinition.FrmCreatePropertyDefinition)
                {
                    Tick(form, "dgv_PropertyList", 2, "PartNo");
                    UiDriver.Click(form, "btn_Save");
                    form.Close();
                }
                else if (form is TemplateDesign.PropertyDefinition.FrmDeletePropertyDefinition)
                {
                    UiDriver.Get<ListBox>(form, "lst_ModelId").SelectedItem = "P0";
                    UiDriver.Click(form, "btn_Delete");
                    form.Close();
                }
            }))))
            {
                var menu = new FrmMainMenu(app);
                menu.Show();
                UiDriver.Click(menu, "btn_SetModelId");
                UiDriver.Click(menu, "btn_AdminMenu");
                var admin = WaitForForm<FrmAdminMenu>();
                UiDriver.Click(admin, "btn_CreateSizeDef");
                UiDriver.Click(admin, "btn_CreatePropertyDef");
                var other = XmlDefinitionFileInfo.Load(Path.Combine(dir, "properties", XmlDefinitionFileInfo.D_PROPERTY_DEFINITION_FILE_NAME));
                other.SetPropertyDef(new System.Collections.Generic.List<XmlDefinitionFileInfo.Property>(), "P0", "ユーザ定義");
                XmlDefinitionFileInfo.Save(other);
                UiDriver.Click(admin, "btn_DeletePropertyDef");
                admin.Close();
                menu.Close();
                Assert.DoesNotContain(ui.Messages, m => m.Contains("could not"));
            }
            Assert.Equal(2, sizeRows);

            Assert.Equal("M1", SwUtil.GetCustomPropertyValue(part, "SizeDefModelId"));
            var sizes = XmlDefinitionFileInfo.Load(Path.Combine(dir, "sizes", XmlDefinitionFileInfo.D_SIZE_DEFINITION_FILE_NAME)).GetDefByModelId("M1");
            Assert.Equal(new[] { "D1@Sketch1:Width" }, sizes.Sizes.Select(x => x.SizeName + ":" + x.SizeDispName));
            var properties = XmlDefinitionFileInfo.Load(Path.Combine(dir, "properties", XmlDefinitionFileInfo.D_PROPERTY_DEFINITION_FILE_NAME));
            Assert.Equal(new[] { "P1" }, properties.Models.Select(m => m.ModelId));
            var propertyModel = properties.GetDefByModelId("P1");
            Assert.Equal(new[] { "PartNo" }, properties.GetPropertyDefByPropertyType(propertyModel, "ユーザ定義"));
            Assert.Empty(properties.GetPropertyDefByPropertyType(propertyModel, "コンフィギュレーション特有"));

            var tree = new ComponentTree.ComponentTree { new ComponentTree.ComponentTree.CompInfo { compName = "Part1", configration = "Default", pathName = part.GetPathName() } };
            var ini = new Cls_IniInfo();
            ini.func_ReadIniFile();
            using (var sizeForm = new TemplateDesign.ChangeSize.Frm_changeSize(tree, ini))
            {
                sizeForm.Show();
                var nodes = UiDriver.Get<TreeView>(sizeForm, "trv_CompTree");
                nodes.SelectedNode = nodes.Nodes[0];
                var rows = UiDriver.Get<DataGridView>(sizeForm, "dgv_DimensionList").Rows.Cast<DataGridViewRow>();
                Assert.Equal(new[] { "Width:50" }, rows.Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value));
            }
        }

        [Fact]
        public void MainMenuWithoutSettingsFileSaysSoAndCloses()
        {
            Setup(false);
            using (var ui = new UiDriver())
            {
                var menu = new FrmMainMenu(Cad.Fresh());
                menu.Show();
                Assert.True(UiDriver.WaitFor(() => menu.IsDisposed));
                Assert.Contains(ui.Messages, m => m.Contains("SystemSetting.ini"));
            }
        }

        [Fact]
        public void DefinitionFormsCheckTheirInput()
        {
            string dir = Setup(true);
            var app = Cad.Fresh();
            SwUtil.SldApp = app;
            OpenPart(app, dir);
            var ini = new Cls_IniInfo();
            ini.func_ReadIniFile();
            using (var ui = new UiDriver(form => form.BeginInvoke((MethodInvoker)(() =>
            {
                UiDriver.Click(form, "btn_OK");
                form.Close();
            }))))
            {
                new TemplateDesign.SetModelId.FrmSetModelId(app).ShowDialog();
                new TemplateDesign.SizeDefinition.FrmCreateSizeDefinition(app, ini).ShowDialog();
                new TemplateDesign.SizeDefinition.FrmDeleteSizeDefinition(ini).ShowDialog();
                Assert.Equal(new[] { "Enter a model ID.", "The model ID is not set. Set it with the model ID setting first.",
                    "The definition file was not found: " + Path.Combine(dir, "sizes", XmlDefinitionFileInfo.D_SIZE_DEFINITION_FILE_NAME) }, ui.Messages);
            }
            // A definition file that cannot be read is not overwritten.
            string file = Path.Combine(dir, "sizes", XmlDefinitionFileInfo.D_SIZE_DEFINITION_FILE_NAME);
            File.WriteAllText(file, "<broken");
            Assert.False(XmlDefinitionFileInfo.Save(XmlDefinitionFileInfo.Load(file)));
            Assert.Equal("<broken", File.ReadAllText(file));
        }
    }
}
