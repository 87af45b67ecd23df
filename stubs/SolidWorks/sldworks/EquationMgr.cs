// Stand-in for the CAD host's equations (not the host's code): the document's equation texts
// ("NAME" = expression 'comment). A value is the expression worked out, with "NAME" standing
// for another equation's value or a dimension's value (in the document's units); an equation
// whose name is a dimension drives that dimension.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;

    public class EquationMgr
    {
        private readonly ModelDoc2 doc;

        internal EquationMgr(ModelDoc2 doc)
        {
            this.doc = doc;
            Equation = new Texts(this);
        }

        private List<string> List { get { return doc.Data.Equations; } }

        public bool AutomaticSolveOrder { get; set; }

        public int GetCount() { return List.Count; }

        public string get_Equation(int index) { return List[index]; }

        public void set_Equation(int index, string text)
        {
            List[index] = text;
            doc.Dirty = true;
            EvaluateAll();
        }

        /// <summary>The indexed form: Equation[index].</summary>
        public Texts Equation { get; private set; }

        public class Texts
        {
            private readonly EquationMgr owner;
            internal Texts(EquationMgr owner) { this.owner = owner; }
            public string this[int index]
            {
                get { return owner.get_Equation(index); }
                set { owner.set_Equation(index, value); }
            }
        }

        /// <summary>The value of an equation.</summary>
        public double this[int index] { get { return Evaluate(index, 0); } }

        /// <summary>Adds an equation at index (-1: at the end); the index it got, or -1 when its text is no equation.</summary>
        public int Add2(int index, string text, bool solve)
        {
            if (!Parse(text, out _, out _)) return -1;
            if (index < 0 || index > List.Count) index = List.Count;
            List.Insert(index, text);
            doc.Dirty = true;
            if (solve) EvaluateAll();
            return index;
        }

        public int Delete(int index)
        {
            if (index < 0 || index >= List.Count) return 0;
            List.RemoveAt(index);
            doc.Dirty = true;
            return 1;
        }

        public int ChangeSuppressionForAllConfigurations(int index, bool suppress) { return 1; }

        /// <summary>Works out every equation and sets the dimensions they drive.</summary>
        public int EvaluateAll()
        {
            for (int i = 0; i < List.Count; i++)
            {
                string name, expression;
                if (!Parse(List[i], out name, out expression)) continue;
                var dim = doc.Data.Dimensions.Find(d => d.Name == name);
                if (dim != null) dim.Value = Dimension.ToSystem(doc, Evaluate(i, 0));
            }
            return 1;
        }

        private static bool Parse(string text, out string name, out string expression)
        {
            var m = Regex.Match(text ?? "", "^\\s*\"([^\"]+)\"\\s*=\\s*([^']*)");
            name = m.Groups[1].Value;
            expression = m.Groups[2].Value.Trim();
            return m.Success && expression != "";
        }

        private double Evaluate(int index, int depth)
        {
            string name, expression;
            if (depth > 32 || !Parse(List[index], out name, out expression)) return 0;
            expression = Regex.Replace(expression, "\"([^\"]+)\"", m =>
            {
                int other = List.FindIndex(e => { string n, x; return Parse(e, out n, out x) && n == m.Groups[1].Value; });
                var dim = doc.Data.Dimensions.Find(d => d.Name == m.Groups[1].Value);
                double v = other >= 0 ? Evaluate(other, depth + 1) : dim != null ? Dimension.ToDocument(doc, dim.Value) : 0;
                return "(" + v.ToString("R", CultureInfo.InvariantCulture) + ")";
            });
            // A number with its unit ("100mm") counts as the number.
            expression = Regex.Replace(expression, "(\\d)\\s*(mm|in|deg)\\b", "$1");
            try { return Convert.ToDouble(new System.Data.DataTable().Compute(expression, null), CultureInfo.InvariantCulture); }
            catch (Exception) { return 0; }
        }
    }

    public partial class ModelDoc2
    {
        private EquationMgr equationMgr;

        public EquationMgr GetEquationMgr() { return equationMgr ?? (equationMgr = new EquationMgr(this)); }
    }
}
