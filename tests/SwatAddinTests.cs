using System.Collections;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT;
using BRIVIMEX.ES.SWAT.Common;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;

namespace Tests
{
    /// <summary>The SWAT add-in (015): its license refusal, dialogs, menu state and document events.</summary>
    public class SwatAddinTests
    {
        static string Text(string name)
        {
            return new ResourceManager("BRIVIMEX.ES.SWAT.Properties.Resources", typeof(SwAddin).Assembly).GetString(name);
        }

        static object Registry(string key, string name)
        {
            using (var k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\BRIVIMEX\SWAT\" + key))
                return k?.GetValue(name);
        }

        /// <summary>The add-in as ConnectToSW leaves it once the license check has passed: the
        /// tests begin behind that check.</summary>
        static SwAddin BehindLicenseCheck(SldWorks app)
        {
            var addin = new SwAddin();
            foreach (string field in new[] { "swApp", "SwEventPtr" })
                typeof(SwAddin).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(addin, app);
            typeof(SwAddin).GetField("openDocs", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(addin, new Hashtable());
            CultureSet.SetIniCulture();
            return addin;
        }

        [Fact]
        public void ConnectRefusesWithoutALicenseFile()
        {
            var app = Cad.Fresh();
            using (var ui = new UiDriver())
            {
                Assert.False(new SwAddin().ConnectToSW(app, 7));
                Assert.Contains(ui.Messages, m => m.Contains(Text("NOT_LICENSED_MESSAGE")));
            }
            Assert.DoesNotContain(app.MenuItems, m => m.Cookie == 7);
        }

        [Fact]
        public void ConsentIsAskedUntilAgreedWithTheBoxTicked()
        {
            var addin = BehindLicenseCheck(Cad.Fresh());
            string[] answers = { "btnAgree", "btnCancel", "tick" };
            int asked = 0;
            using (new UiDriver(form =>
            {
                Assert.Contains(Text("OverviewText15"), UiDriver.Get<RichTextBox>(form, "rtxtOverview").Text);
                string answer = answers[asked++];
                UiDriver.Get<CheckBox>(form, "checkBox1").Checked = answer == "tick";
                UiDriver.Click(form, answer == "tick" ? "btnAgree" : answer);
            }))
            {
                Assert.True(addin.AgreementDisp(15));
                Assert.Equal(1, Registry("Agreements", "Application15"));
                Assert.Null(Registry("Settings", "Application15"));
                Assert.False(addin.AgreementDisp(15));
                Assert.True(addin.AgreementDisp(15));
                Assert.True(addin.AgreementDisp(15));
            }
            Assert.Equal(3, asked);
            Assert.Equal(1, Registry("Settings", "Application15"));
        }

        [Fact]
        public void VersionDialogStoresTheCommandChoicesAndAsksForARestart()
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\BRIVIMEX\SWAT\Agreements"))
                key.SetValue("Application01", 1, RegistryValueKind.DWord);
            using (var ui = new UiDriver(form =>
            {
                Assert.Equal("2024/04/01 - 2025/03/31", UiDriver.Get<Label>(form, "lblContractTerm").Text);
                var grid = UiDriver.Get<DataGridView>(form, "grdMenuList");
                Assert.False(grid[0, 0].ReadOnly);
                Assert.True(grid[0, 1].ReadOnly);
                grid[0, 0].Value = true;
                grid[1, 1].Value = false;
                form.BeginInvoke((MethodInvoker)(() => UiDriver.Click(form, "btnOK")));
            }))
            {
                new VersionDispMenu("2024/04/01", "2025/03/31").ShowDialog();
                Assert.Equal(new[] { Text("MSG_008") }, ui.Messages);
            }
            Assert.Equal(1, Registry("Settings", "Application01"));
            Assert.Equal(0, Registry("DisplaySettings", "Application02"));
            Assert.Equal(1, Registry("DisplaySettings", "Application03"));
            Assert.Equal(1, Registry("DisplayAgreements", "Application02"));
        }

        [Fact]
        public void LicenseNoticeTickedIsNotShownAgain()
        {
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\BRIVIMEX\SWAT\Settings").Close();
            using (new UiDriver(form =>
            {
                UiDriver.Get<CheckBox>(form, "chkNoDisplay").Checked = true;
                UiDriver.Click(form, "btnOK");
            }))
                new LicenseInfomation().ShowDialog();
            Assert.Equal(1, Registry("Settings", "Application99"));
        }

        [Fact]
        public void LanguageChosenInTheDialogIsSetAtTheNextConnect()
        {
            using (var ui = new UiDriver(form =>
            {
                UiDriver.Get<RadioButton>(form, "rdoEnglish").Checked = true;
                form.BeginInvoke((MethodInvoker)(() => UiDriver.Click(form, "btnOK")));
            }))
            {
                new BRIVIMEX.ES.SWAT.SetLanguage.SetLanguage(Cad.Fresh(), "SWAT").Run();
                Assert.Equal(new[] { Text("MSG_018") }, ui.Messages);
            }
            Assert.Equal("en-US", CultureSet.GetIniCulture());
            Assert.Equal("SWAT", CultureSet.GetIniRemove());
            CultureSet.SetIniCulture();
            Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
        }

        [Fact]
        public void MenusFollowTheDocumentTypeAndStayOffWhileACommandRuns()
        {
            var app = Cad.Fresh();
            var addin = BehindLicenseCheck(app);
            Assert.Equal(1, addin.MenuControl_None());
            Assert.Equal(1, addin.MenuControl_AssyNone());
            Assert.Equal(0, addin.MenuControl_Part());
            app.NewDocument("part.prtdot", 0, 0, 0);
            Assert.Equal(0, addin.MenuControl_None());
            Assert.Equal(1, addin.MenuControl_Part());
            Assert.Equal(1, addin.MenuControl_PartAssy());
            Assert.Equal(0, addin.MenuControl_Draw());
            Assert.Equal(0, addin.MenuControl_AssyNone());
            int whileAsked = -1;
            using (new UiDriver(form =>
            {
                whileAsked = addin.MenuControl_Always();
                UiDriver.Click(form, "btnCancel");
            }))
                addin.ConditionalSuppress();
            Assert.Equal(0, whileAsked);
            Assert.Equal(1, addin.MenuControl_Always());
        }

        [Fact]
        public void FeatureEditFromTheHostMakesSketchFilletRefuse()
        {
            var app = Cad.Fresh();
            var addin = BehindLicenseCheck(app);
            Assert.True(addin.AttachEventHandlers());
            var data = new DocData { Type = (int)swDocumentTypes_e.swDocPART };
            data.Features.Add(new FeatureData { Name = "Boss-Extrude1", Type = "Extrusion" });
            string file = Path.Combine(Cad.NewFolder(), "part.SLDPRT");
            data.Save(file);
            int errors = 0, warnings = 0;
            var part = app.OpenDoc6(file, (int)swDocumentTypes_e.swDocPART, 0, "", ref errors, ref warnings);

            part.BeginFeatureEdit((Feature)part.FirstFeature());
            Assert.True(addin.FeatureEditFlg);
            using (var ui = new UiDriver())
            {
                addin.SketchFillet();
                Assert.Equal(new[] { Text("MSG_007") }, ui.Messages);
            }
            part.EditRebuild3();
            Assert.True(addin.FeatureEditFlg);
            part.EditRebuild3();
            Assert.False(addin.FeatureEditFlg);
            Assert.False(addin.RegenFlg);

            app.CloseDoc(file);
            part.BeginFeatureEdit(null);
            Assert.False(addin.FeatureEditFlg);
            addin.DetachEventHandlers();
        }
    }
}
