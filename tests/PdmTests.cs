using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRIVIMEX.ES.EPDM;
using EPDM.Interop.epdm;
using Xunit;

namespace Tests
{
    /// <summary>Test support: a vault view folder, logged in to.</summary>
    public static class Pdm
    {
        public static EdmVault5 NewVault(out string root)
        {
            root = Path.Combine(Cad.NewFolder(), "Vault" + Path.GetRandomFileName().Replace(".", ""));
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
            var info = new EdmAddInInfo();
            var commands = new EdmCmdMgr();
            var addIn = new EPDMAddIn();
            addIn.GetAddInInfo(ref info, vault, commands);
            var cmd = new EdmCmd { mlCmdID = commands.Commands.First(c => c.Value == "Language").Key, mpoVault = vault };
            var data = new[] { new EdmCmdData { mbsStrData1 = root } };
            using (var ui = new UiDriver(form =>
            {
                UiDriver.Get<RadioButton>(form, "rdoEnglish").Checked = true;
                form.BeginInvoke((MethodInvoker)(() => UiDriver.Click(form, "btnOK")));
            }))
            {
                addIn.OnCmd(ref cmd, ref data);
                Assert.Equal(new[] { "The language is set. It takes effect the next time the add-in starts." }, ui.Messages);
            }
            Assert.Equal("en-US", BRIVIMEX.ES.SWAT.Common.CultureSet.GetIniCulture());
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            new EPDMAddIn().GetAddInInfo(ref info, vault, new EdmCmdMgr());
            Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
        }
    }
}
