// Working replacement for Excel automation (not Excel's code): one defined name.
namespace Microsoft.Office.Interop.Excel
{
    using ClosedXML.Excel;

    public class DefinedName : Name
    {
        private readonly IXLDefinedName name;

        internal DefinedName(IXLDefinedName name) { this.name = name; }

        /// <summary>What the name refers to, as "=Sheet1!$B$2".</summary>
        public string _Default { get { return "=" + name.RefersTo; } }

        public string Name
        {
            get { return name.Name; }
            set { name.Name = value; }
        }
    }
}
