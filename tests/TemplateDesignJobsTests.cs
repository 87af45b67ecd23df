using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using TemplateDesign.ChangeProperty;
using TemplateDesign.ChangeSize;
using TemplateDesign.ChangeStatus;
using TemplateDesign.Common;
using TemplateDesign.convertData;
using TemplateDesign.Menu;
using TemplateDesign.RecombineCompo;
using Xunit;

namespace Tests
{
    /// <summary>TemplateDesign's user menu (018) with its settings forms (005, 007, 008, 009,
    /// recombine) and the batch run, on an assembly of parts, from the main menu.</summary>
    public class TemplateDesignJobsTests
    {
        private string dir, asmPath, part1Path, exportDir;

        /// <summary>A fresh working folder with the tool's settings file (C:\...\SystemSetting.ini),
        /// the size (Thickness) and property (PartNo, Weight) definitions of model M1, and
        /// Assem1 of Part1 (model M1) and the given parts (no model ID), open and active.</summary>
        private SldWorks Setup(params string[] parts)
        {
            Cls_Execution.isExec = false;
            dir = Cad.NewFolder();
            Directory.SetCurrentDirectory(dir);
            string ini = Cls_IniInfo.D_INIFILE_PATH.Replace('\\', '/');
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            foreach (var sub in new[] { "sizes", "properties", "export" }) Directory.CreateDirectory(Path.Combine(dir, sub));
            exportDir = Path.Combine(dir, "export");
            File.WriteAllText(ini, "[SIZE DEFINITION]\nSizeDefFilePath=" + Path.Combine(dir, "sizes") + "\n[PROPERTY DEFINITION]\nPropertyDefFilePath="
                + Path.Combine(dir, "properties") + "\n[WORKFOLDER DEFINITION]\nWorkFolderPath=" + Path.Combine(dir, "work") + "\n");
            var sizes = new XmlDefinitionFileInfo { FilePath = Path.Combine(dir, "sizes", XmlDefinitionFileInfo.D_SIZE_DEFINITION_FILE_NAME) };
            sizes.SetModelDef(new XmlDefinitionFileInfo.Model { ModelId = "M1", Sizes = new List<XmlDefinitionFileInfo.Size> { new XmlDefinitionFileInfo.Size("D1@Boss-Extrude1", "Thickness") } });
            XmlDefinitionFileInfo.Save(sizes);
            var props = new XmlDefinitionFileInfo { FilePath = Path.Combine(dir, "properties", XmlDefinitionFileInfo.D_PROPERTY_DEFINITION_FILE_NAME) };
            var names = new List<XmlDefinitionFileInfo.Property> { new XmlDefinitionFileInfo.Property("PartNo"), new XmlDefinitionFileInfo.Property("Weight") };
            props.SetModelDef(new XmlDefinitionFileInfo.Model { ModelId = "M1", Types = new List<XmlDefinitionFileInfo.Type> { new XmlDefinitionFileInfo.Type("ユーザ定義", names) } });
            XmlDefinitionFileInfo.Save(props);

            part1Path = Path.Combine(dir, "Part1.SLDPRT");
            var part = new DocData { Type = (int)swDocumentTypes_e.swDocPART, Configurations = { new ConfigData { Name = "Default" } } };
            part.Properties.Add(new PropData { Name = "SizeDefModelId", Value = "M1" });
            part.Properties.Add(new PropData { Name = "PropertyDefModelId", Value = "M1" });
            part.Properties.Add(new PropData { Name = "PartNo", Value = "A-1" });
            part.Properties.Add(new PropData { Name = "Weight", Type = (int)swCustomInfoType_e.swCustomInfoNumber, Value = "5" });
            part.Features.Add(new FeatureData { Name = "Sketch1", Type = "ProfileFeature" });
            part.Features.Add(new FeatureData { Name = "Boss-Extrude1", Type = "Extrusion" });
            part.Dimensions.Add(new DimensionData { Name = "D1@Sketch1", Value = 0.05 });
            part.Dimensions.Add(new DimensionData { Name = "D1@Boss-Extrude1", Value = 0.02 });
            part.Save(part1Path);
            asmPath = Path.Combine(dir, "Assem1.SLDASM");
            var asm = new DocData { Type = (int)swDocumentTypes_e.swDocASSEMBLY, Configurations = { new ConfigData { Name = "Default" } } };
            asm.Components.Add(new ComponentData { Name = "Part1-1", Path = part1Path, Configuration = "Default" });
            foreach (var name in parts.Distinct())
                new DocData { Type = (int)swDocumentTypes_e.swDocPART, Configurations = { new ConfigData { Name = "Default" } } }.Save(Path.Combine(dir, name + ".SLDPRT"));
            foreach (var name in parts)
                asm.Components.Add(new ComponentData { Name = name + "-" + (asm.Components.Count(c => c.Name.StartsWith(name)) + 1), Path = Path.Combine(dir, name + ".SLDPRT"), Configuration = "Default" });
            asm.Save(asmPath);

            var app = Cad.Fresh();
            SwUtil.SldApp = app;
            int errors = 0, warnings = 0;
            app.OpenDoc6(asmPath, asm.Type, 0, "", ref errors, ref warnings);
            return app;
        }

        /// <summary>Opens the main menu and its user menu (its button), and hands each form that
        /// then opens to the steps once it is shown (after its Load, which may ask first);
        /// message boxes are answered Yes. Gives the messages shown once the user menu has closed
        /// and the main menu shows again.</summary>
        private static List<string> UserMenu(SldWorks app, Action<Form> steps)
        {
            Exception failure = null;
            bool opened = false;
            var forms = new List<Form>();
            using (var ui = new UiDriver(form =>
            {
                opened |= form is FrmUserMenu;
                forms.Insert(0, form);
                Action run = null;
                run = () =>
                {
                    if (!UiDriver.Get<bool>(form, "shown_raised"))
                    {
                        var later = new Timer { Interval = 50 };
                        later.Tick += (s, e) => { later.Dispose(); run(); };
                        later.Start();
                        return;
                    }
                    try { if (form is FrmMainMenu) UiDriver.Click(form, "btn_UserMenu"); else steps(form); }
                    catch (Exception ex) { failure = failure ?? ex; form.Close(); }
                };
                form.BeginInvoke(run);
            }))
            {
                var menu = new FrmMainMenu(app);
                menu.Show();
                Assert.True(UiDriver.WaitFor(() => opened && menu.Visible && !Application.OpenForms.OfType<FrmUserMenu>().Any(), 60000));
                menu.Close();
                // Closed dialogs are disposed here: Mono's finalizer of an undisposed one lays out its owner.
                foreach (var form in forms.Where(f => !f.IsDisposed && !f.InvokeRequired)) form.Dispose();
                if (failure != null) throw new Exception("A step on a window failed.", failure);
                return ui.Messages;
            }
        }

        /// <summary>Types a value into a grid cell as the user does.</summary>
        private static void Type(DataGridView grid, int column, int row, string value)
        {
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            grid.EndEdit();
        }

        private static void Select(Form form, string node)
        {
            var tree = UiDriver.Get<TreeView>(form, "trv_CompTree");
            tree.SelectedNode = tree.Nodes[0].Text == node ? tree.Nodes[0] : tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == node);
        }

        private static void Invoke(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static void AnswerFileDialog(Form dialog, string file)
        {
            var owner = dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(f => f.GetValue(dialog)).OfType<FileDialog>().First();
            UiDriver.Get<ComboBox>(owner, "fileNameComboBox").Text = file;
            UiDriver.Click(owner, "openSaveButton");
        }

        private static string[] Labels(Form menu)
        {
            return new[] { "lbl_Recombine", "lbl_ChangeSize", "lbl_ChangeProperty", "lbl_ChangeStatus", "lbl_ConversionData" }.Select(l => UiDriver.Get<Label>(menu, l).Text).ToArray();
        }

        /// <summary>In the user menu: Thickness of Part1 30, its PartNo B-2, in an assembly Part2
        /// hidden and Part1 suppressed, Part1 to STEP, then the settings saved (through the save
        /// button's handler: the designer hides the button); with run, the batch run started too.</summary>
        private void MakeSettings(Form form, bool run)
        {
            if (form is FrmUserMenu)
            {
                UiDriver.Click(form, "btn_ChangeSize");
                UiDriver.Click(form, "btn_ChangeProperty");
                UiDriver.Click(form, "btn_ChangeStatus");
                UiDriver.Click(form, "btn_ConversionData");
                Invoke(form, "btn_Save_Click");
                if (run) UiDriver.Click(form, "btn_Run");
                else form.Close();
            }
            else if (form is Frm_changeSize)
            {
                Select(form, "Part1(Default)");
                Type(UiDriver.Get<DataGridView>(form, "dgv_DimensionList"), 2, 0, "30");
                UiDriver.Click(form, "btn_Enter");
            }
            else if (form is Frm_changeProperty)
            {
                Select(form, "Part1(Default)");
                Type(UiDriver.Get<DataGridView>(form, "dgv_PropertyList"), 2, 0, "B-2");
                UiDriver.Click(form, "btn_Enter");
            }
            else if (form is Frm_changeStatus)
            {
                // The user's clicks: Part2's 表示 (shown) unticked, then Part1's 抑制 (suppressed) ticked.
                var grid = UiDriver.Get<DataGridView>(form, "tgv_CompTree");
                foreach (var cell in new[] { grid[2, 2], grid[1, 1] })
                {
                    grid.CurrentCell = cell;
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex) });
                }
                UiDriver.Click(form, "btn_Enter");
            }
            else if (form is Frm_convertData)
            {
                UiDriver.Get<TextBox>(form, "txt_3DdataSavePath").Text = exportDir;
                var row = UiDriver.Get<DataGridView>(form, "tgv_CompTree").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "Part1(Default)");
                row.Cells[0].Value = "1";
                row.Cells[2].Value = "STEP214";
                UiDriver.Click(form, "btn_Enter");
            }
            else if (form is FrmExeCute) UiDriver.Click(form, "btn_ExeCute");
        }

        [Fact]
        public void UserMenuSettingsAreSavedAndOfferedAgain()
        {
            var app = Setup("Part2");
            UserMenu(app, form => MakeSettings(form, false));
            var saved = ComponentTree.XmlReCombineCompoInfo.Load(Path.Combine(dir, "C:/Example Vendor/TemplateDesignSupportTool/tmp/Assem1.SLDASM_Default.xml"));
            var part1 = saved.AfterRecombineSettingList.Single(c => c.compName == "Part1");
            Assert.Equal(new[] { "D1@Boss-Extrude1:30" }, part1.sizeList.Select(s => s.sizeName + ":" + s.dimVal));
            Assert.Equal("ユーザ定義 PartNo=B-2", string.Join(";", part1.propList.Select(p => p.configName + " " + p.changePropNameList.Single() + "=" + p.changePropValueList.Single())));
            Assert.True(saved.AfterRecombineSettingList.Single(c => c.compName == "Part2").statusInfo.isHidden);
            Assert.True(part1.statusInfo.isSuppres);
            Assert.Equal("STEP214 " + exportDir, part1.convertInfo.outputFormat + " " + part1.convertInfo.convertPath);
            Assert.Equal(new[] { 0, 1, 1, 1, 1 }, new[] { saved.ReCombineFlg, saved.ChangeSizeFlg, saved.ChangePropertyFlg, saved.ChangeStatusFlg, saved.ConvertDataFlg });

            string[] labels = null;
            var messages = UserMenu(app, form =>
            {
                labels = Labels(form);
                form.Close();
            });
            Assert.Equal(new[] { "Saved settings exist for this model. Load them?" }, messages);
            Assert.Equal(new[] { "未設定", "設定済", "設定済", "設定済", "設定済" }, labels);

            // With a component fewer the saved tree no longer matches, so it is not offered.
            ((object[])((AssemblyDoc)app.ActiveDoc).GetComponents(true)).Cast<Component2>().Single(c => c.Name2 == "Part2-1")
                .SetSuppression2((int)swComponentSuppressionState_e.swComponentSuppressed);
            Assert.Empty(UserMenu(app, form => form.Close()));
        }

        [Fact]
        public void SettingsFormsRefuseWrongInput()
        {
            var app = Setup("Part2");
            string[] labels = null;
            var messages = UserMenu(app, form =>
            {
                if (form is FrmUserMenu)
                {
                    UiDriver.Click(form, "btn_ChangeSize");
                    UiDriver.Click(form, "btn_ChangeProperty");
                    UiDriver.Click(form, "btn_ConversionData");
                    labels = Labels(form);
                    form.Close();
                    return;
                }
                if (form is Frm_changeSize)
                {
                    Select(form, "Part2(Default)");
                    Select(form, "Part1(Default)");
                    Type(UiDriver.Get<DataGridView>(form, "dgv_DimensionList"), 2, 0, "3O");
                    Assert.Equal("", UiDriver.Get<DataGridView>(form, "dgv_DimensionList")[2, 0].Value);
                }
                else if (form is Frm_changeProperty)
                {
                    Select(form, "Part1(Default)");
                    Type(UiDriver.Get<DataGridView>(form, "dgv_PropertyList"), 2, 1, "heavy");
                    Assert.Equal("5", UiDriver.Get<DataGridView>(form, "dgv_PropertyList")[2, 1].Value);
                }
                else if (form is Frm_convertData) UiDriver.Click(form, "btn_Enter");
                UiDriver.Click(form, "btn_Cancel");
            });
            string discard = "設定が保存されていません。" + Environment.NewLine + "入力値がリセットされますがよろしいですか？";
            Assert.Equal(new[] { "モデルIDが設定されていません。", "数値以外は入力できません。", discard, "数値以外は入力できません。", discard, "「3Dデータ変換先」の指定が空です。", discard }, messages);
            Assert.Equal(new[] { "未設定", "未設定", "未設定", "未設定", "未設定" }, labels);
        }

        [Fact]
        public void PropertyImportReadsTheWorkbook()
        {
            var app = Setup();
            string book = Path.Combine(dir, "import.xlsx");
            using (var workbook = new ClosedXML.Excel.XLWorkbook())
            {
                var sheet = workbook.AddWorksheet("Sheet1");
                var rows = new[] { new[] { "部品名", "種類", "プロパティ名", "タイプ", "値", "適用先" },
                    new[] { "Part1", "SLDPRT", "PartNo", "ﾃｷｽﾄ", "D-4", "ユーザ定義" },
                    new[] { "Part1", "SLDPRT", "PartNo", "テキスト", "C-3", "ユーザ定義" },
                    new[] { "Part1", "SLDPRT", "Weight", "数字", "heavy", "ユーザ定義" } };
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < 6; c++) sheet.Cell(r + 1, c + 1).Value = rows[r][c];
                workbook.SaveAs(book);
            }
            string[] labels = null;
            var messages = UserMenu(app, form =>
            {
                if (form is FrmUserMenu)
                {
                    UiDriver.Click(form, "btn_ChangeProperty");
                    labels = Labels(form);
                    var tree = UiDriver.Get<ComponentTree.ComponentTree>(form, "changeAfterCompsInfo");
                    Assert.Equal("PartNo=C-3", string.Join(";", tree[1].propList.Select(p => p.changePropNameList.Single() + "=" + p.changePropValueList.Single())));
                    form.Close();
                }
                else if (form is Frm_changeProperty)
                {
                    UiDriver.Click(form, "btn_Import");
                    UiDriver.Click(form, "btn_Enter");
                }
                else AnswerFileDialog(form, book);
            });
            Assert.Equal(new[] { "インポートが完了しました。\r\nインポートされていないプロパティ値が存在します。Excelファイルを確認してください。", "プロパティ変更情報の設定を完了しました。" }, messages);
            Assert.Equal("設定済", labels[2]);
            using (var workbook = new ClosedXML.Excel.XLWorkbook(book))
                // Only the Weight row is marked: the grid's half-width text type is taken too.
                Assert.Equal(new[] { false, false, true }, new[] { 2, 3, 4 }.Select(r => ClosedXML.Excel.XLColor.Yellow.Equals(workbook.Worksheet(1).Cell(r, 5).Style.Fill.BackgroundColor)));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BatchRunAppliesTheSettingsToACopy(bool partAlone)
        {
            var app = Setup("Part2");
            if (partAlone)
            {
                app.CloseAllDocuments(true);
                int errors = 0, warnings = 0;
                app.OpenDoc6(part1Path, (int)swDocumentTypes_e.swDocPART, 0, "", ref errors, ref warnings);
            }
            string original = File.ReadAllText(part1Path);
            var messages = UserMenu(app, form => MakeSettings(form, true));
            Assert.Equal("一括実行が完了しました。", messages.Last());
            string copy = Directory.GetDirectories(Path.Combine(dir, "work")).Single();
            Assert.Matches("^[0-9]{14}$", Path.GetFileName(copy));
            var part1 = DocData.Load(Path.Combine(copy, "Part1.SLDPRT"));
            Assert.Equal("0.03", part1.Dimensions.Single(d => d.Name == "D1@Boss-Extrude1").ConfigValues.Single(v => v.Name == "Default").Value);
            Assert.Equal("B-2", part1.Properties.Single(p => p.Name == "PartNo").Value);
            Assert.True(File.Exists(Path.Combine(exportDir, "Part1.step")));
            Assert.Equal(original, File.ReadAllText(part1Path));
            if (partAlone) return;
            var asm = DocData.Load(Path.Combine(copy, "Assem1.SLDASM"));
            Assert.Equal(new[] { "Part1-1 False True", "Part2-1 True False" }, asm.Components.Select(c => c.Name + " " + c.Hidden + " " + c.Suppressed));
            Assert.All(asm.Components, c => Assert.Equal(copy, Path.GetDirectoryName(c.Path)));
            Assert.False(DocData.Load(asmPath).Components.Any(c => c.Hidden));
        }

        /// <summary>Reopens Assem1 holding also Sub1, which holds Sub2, which holds Part2; as in the
        /// CAD, a nested component's name starts with its parents' names.</summary>
        private void Nest(SldWorks app)
        {
            app.CloseAllDocuments(true);
            ComponentData Comp(string name, params ComponentData[] children) => new ComponentData { Name = name, Configuration = "Default",
                Path = Path.Combine(dir, name.Split('/').Last().Split('-')[0] + (children.Length == 0 ? ".SLDPRT" : ".SLDASM")), Children = children.ToList() };
            new DocData { Type = (int)swDocumentTypes_e.swDocPART, Configurations = { new ConfigData { Name = "Default" } } }.Save(Path.Combine(dir, "Part2.SLDPRT"));
            new DocData { Type = (int)swDocumentTypes_e.swDocASSEMBLY, Configurations = { new ConfigData { Name = "Default" } }, Components = { Comp("Part2-1") } }.Save(Path.Combine(dir, "Sub2.SLDASM"));
            new DocData { Type = (int)swDocumentTypes_e.swDocASSEMBLY, Configurations = { new ConfigData { Name = "Default" } }, Components = { Comp("Sub2-1", Comp("Sub2-1/Part2-1")) } }.Save(Path.Combine(dir, "Sub1.SLDASM"));
            var asm = DocData.Load(asmPath);
            asm.Components.Add(Comp("Sub1-1", Comp("Sub1-1/Sub2-1", Comp("Sub1-1/Sub2-1/Part2-1"))));
            asm.Save(asmPath);
            int errors = 0, warnings = 0;
            app.OpenDoc6(asmPath, asm.Type, 0, "", ref errors, ref warnings);
        }

        [Fact]
        public void BatchRunSetsTheStatusThreeLevelsDown()
        {
            var app = Setup();
            Nest(app);
            var messages = UserMenu(app, form =>
            {
                if (form is FrmUserMenu)
                {
                    UiDriver.Click(form, "btn_ChangeStatus");
                    UiDriver.Click(form, "btn_Run");
                }
                else if (form is Frm_changeStatus)
                {
                    // The user unticks Part2's 表示 (shown).
                    var grid = UiDriver.Get<DataGridView>(form, "tgv_CompTree");
                    grid.CurrentCell = grid[2, 4];
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 4) });
                    UiDriver.Click(form, "btn_Enter");
                }
                else if (form is FrmExeCute) UiDriver.Click(form, "btn_ExeCute");
            });
            Assert.Equal("一括実行が完了しました。", messages.Last());
            var copy = DocData.Load(Path.Combine(Directory.GetDirectories(Path.Combine(dir, "work")).Single(), "Assem1.SLDASM"));
            Assert.True(copy.Components.Last().Children.Single().Children.Single().Hidden);
        }

        [Fact]
        public void RecombinationIsSetAndApplied()
        {
            var app = Setup("Part2", "Part2");
            foreach (var name in new[] { "Part3", "Part4" })
                new DocData { Type = (int)swDocumentTypes_e.swDocPART, Configurations = { new ConfigData { Name = "Default" } } }.Save(Path.Combine(dir, name + ".SLDPRT"));
            var files = new Queue<string>(new[] { Path.Combine(dir, "Part3.SLDPRT"), Path.Combine(dir, "Part4.SLDPRT") });
            ComponentTree.ComponentTree tree = null;
            var messages = UserMenu(app, form =>
            {
                if (form is FrmUserMenu)
                {
                    UiDriver.Click(form, "btn_Recombine");
                    tree = UiDriver.Get<ComponentTree.ComponentTree>(form, "changeAfterCompsInfo");
                    UiDriver.Click(form, "btn_Run");
                }
                else if (form is FrmRecombineCompo)
                {
                    var grid = UiDriver.Get<DataGridView>(form, "dgv_CompoList");
                    Assert.Equal(new[] { "Assem1", "    Part1<1>", "    Part2<1>", "    Part2<2>" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                    grid.CurrentCell = grid[0, 1];
                    UiDriver.Click(form, "btn_Ref");
                    grid[2, 2].Value = "削除";
                    grid[2, 3].Value = "参照切替";
                    grid[4, 3].Value = "Long";
                    UiDriver.Click(form, "btn_Add");
                    UiDriver.Click(form, "btn_Enter");
                }
                else if (form is FrmExeCute) UiDriver.Click(form, "btn_ExeCute");
                else if (!(form is FrmProcessing)) AnswerFileDialog(form, files.Dequeue());
            });
            Assert.Equal(new[] { "Assem1(Default)", "Part3(Default)", "Part2(Long)", "Part4(Default)" }, tree.Select(c => c.compName + "(" + c.configration + ")"));
            Assert.Equal("一括実行が完了しました。", messages.Last());
            string copy = Directory.GetDirectories(Path.Combine(dir, "work")).Single();
            var asm = DocData.Load(Path.Combine(copy, "Assem1.SLDASM"));
            Assert.Equal(new[] { "Part3.SLDPRT Default", "Part2.SLDPRT Long", "Part4.SLDPRT Default" }, asm.Components.Select(c => Path.GetFileName(c.Path) + " " + c.Configuration));
            Assert.Contains("Long", DocData.Load(Path.Combine(copy, "Part2.SLDPRT")).Configurations.Select(c => c.Name));
            Assert.Equal(3, DocData.Load(asmPath).Components.Count);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(4)]
        public void BatchRunStopsWhenAReplacementFails(int row)
        {
            // Row 1 is Part1 in Assem1, row 4 Part2 in Sub2; its new file is gone when the batch runs.
            var app = Setup();
            Nest(app);
            string part3 = Path.Combine(dir, "Part3.SLDPRT");
            new DocData { Type = (int)swDocumentTypes_e.swDocPART, Configurations = { new ConfigData { Name = "Default" } } }.Save(part3);
            var messages = UserMenu(app, form =>
            {
                if (form is FrmUserMenu)
                {
                    UiDriver.Click(form, "btn_Recombine");
                    UiDriver.Click(form, "btn_Run");
                }
                else if (form is FrmRecombineCompo)
                {
                    var grid = UiDriver.Get<DataGridView>(form, "dgv_CompoList");
                    grid.CurrentCell = grid[0, row];
                    UiDriver.Click(form, "btn_Ref");
                    UiDriver.Click(form, "btn_Enter");
                }
                else if (form is FrmExeCute)
                {
                    File.Delete(part3);
                    UiDriver.Click(form, "btn_ExeCute");
                }
                else if (!(form is FrmProcessing)) AnswerFileDialog(form, part3);
            });
            Assert.Equal("構成部品組み換えに失敗しました。", messages.Last());
        }

        [Fact]
        public void BatchRunStopsWhenTheWorkFolderCannotBeMade()
        {
            var app = Setup("Part2");
            File.WriteAllText(Path.Combine(dir, "work"), "a file where the work folder should be");
            var messages = UserMenu(app, form =>
            {
                if (form is FrmUserMenu) UiDriver.Click(form, "btn_Run");
                else if (form is FrmExeCute) UiDriver.Click(form, "btn_ExeCute");
            });

            Assert.Equal(new[] { "作業フォルダの作成に失敗しました。" }, messages);
            UiDriver.WaitFor(() => false, 1000);
            Assert.Empty(Application.OpenForms.OfType<FrmProcessing>());
            Assert.Equal(asmPath, ((ModelDoc2)app.ActiveDoc).GetPathName());
        }
    }
}
