// Working replacement for Excel automation (not Excel's code): the defined names of a
// workbook, kept by ClosedXML in the file.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Text.RegularExpressions;
    using ClosedXML.Excel;

    public class SheetNames : Names
    {
        private readonly Worksheet sheet;

        internal SheetNames(Worksheet sheet) { this.sheet = sheet; }

        private IXLDefinedNames All { get { return sheet.Sheet.Workbook.DefinedNames; } }

        /// <summary>Adds a name for a cell given by RefersToR1C1 ("=Sheet!R2C3") or by RefersTo.</summary>
        public Name Add(object Name = null, object RefersTo = null, object Visible = null, object MacroType = null, object ShortcutKey = null, object Category = null, object NameLocal = null, object RefersToLocal = null, object CategoryLocal = null, object RefersToR1C1 = null, object RefersToR1C1Local = null)
        {
            var r1c1 = Regex.Match(Convert.ToString(RefersToR1C1 ?? ""), @"R(\d+)C(\d+)$");
            CellRange target = r1c1.Success
                ? (CellRange)sheet.Cells[int.Parse(r1c1.Groups[1].Value), int.Parse(r1c1.Groups[2].Value)]
                : (CellRange)sheet.get_Range(Convert.ToString(RefersTo).TrimStart('=').Split('!').Last());
            return Add(Convert.ToString(Name), target);
        }

        internal Name Add(string name, CellRange target)
        {
            if (All.Contains(name)) All.Delete(name);
            All.Add(name, target.Address);
            return new DefinedName(All.Single(n => n.Name == name));
        }

        public Name _Default(object Index = null, object IndexLocal = null, object RefersTo = null)
        {
            IXLDefinedName name;
            return All.TryGetValue(Convert.ToString(Index), out name) ? new DefinedName(name) : null;
        }

        internal CellRange Lookup(string name)
        {
            IXLDefinedName found;
            if (!XLHelper.IsValidA1Address(name) && All.TryGetValue(name, out found) && found.Ranges.Count == 1)
                return new CellRange(sheet, found.Ranges.First());
            return null;
        }

        internal Name Find(CellRange range)
        {
            var found = All.FirstOrDefault(n => n.Ranges.Count == 1 && string.Equals(new CellRange(sheet, n.Ranges.First()).Address, range.Address, StringComparison.OrdinalIgnoreCase));
            return found == null ? null : new DefinedName(found);
        }

        public IEnumerator GetEnumerator() { return All.Select(n => new DefinedName(n)).GetEnumerator(); }
    }
}
