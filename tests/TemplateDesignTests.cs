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
    }
}
