using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        [Fact]
        public void InputCheckTextRejectsReservedCharacters()
        {
            Assert.True(InputCheck.InputCheckText(InputCheck.CheckTextType.File, "part1.SLDPRT"));
            Assert.False(InputCheck.InputCheckText(InputCheck.CheckTextType.File, "a*b.SLDPRT"));
            Assert.False(InputCheck.InputCheckText(InputCheck.CheckTextType.File, new string('a', 101)));
            Assert.True(InputCheck.InputCheckText(InputCheck.CheckTextType.Folder, @"C:\work\parts"));
            Assert.False(InputCheck.InputCheckText(InputCheck.CheckTextType.Folder, @"C:\work\v1.0"));
            Assert.False(InputCheck.InputCheckText(InputCheck.CheckTextType.Feature, "Sketch@1"));
        }

        [Fact]
        public void InputCheckNumericConvertsFromTheDocumentUnits()
        {
            var app = Cad.Fresh();
            app.NewDocument("part.prtdot", 0, 0, 0);
            double metres;
            Assert.True(InputCheck.InputCheckNumeric(InputCheck.CheckNumericType.Dimension, "25", 1, app, out metres));
            Assert.Equal(0.025, metres, 9);
            Assert.False(InputCheck.InputCheckNumeric(InputCheck.CheckNumericType.Dimension, "-1", 1, app, out metres));
            Assert.False(InputCheck.InputCheckNumeric(InputCheck.CheckNumericType.Dimension, "x", 1, app, out metres));
            double radians;
            Assert.True(InputCheck.InputCheckNumeric(InputCheck.CheckNumericType.Angle, "180", 1, app, out radians));
            Assert.Equal(System.Math.PI, radians, 9);
        }

        [Fact]
        public void CultureSetKeepsTheLanguageInItsIniFile()
        {
            CultureSet.WriteIniCulture(CultureSet.enmCulture._ja_JP);
            Assert.Equal("ja-JP", CultureSet.GetIniCulture());
            CultureSet.WriteIniCulture(CultureSet.enmCulture._en_US);
            Assert.Equal("en-US", CultureSet.GetIniCulture());
            string ini = System.IO.Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.SetLanguage), CultureSet.LANGUAGE_INI);
            Assert.Contains("language=en-US", System.IO.File.ReadAllText(ini));
        }
    }
}
