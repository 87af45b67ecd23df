// Stand-in for the CAD host's custom properties (not the host's code): the evaluated value.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Globalization;

    public partial class CustomPropertyManager
    {
        /// <summary>The value as the host evaluates it: a link in quotes to a dimension of the
        /// document ("D1@Sketch1", also followed by "@" and the document's title) gives the
        /// dimension's value in millimetres, in this configuration where it has its own; any
        /// other value, and a link to nothing, stays as written.</summary>
        internal string Evaluate(string value)
        {
            if (value == null || value.Length < 2 || !value.StartsWith("\"") || !value.EndsWith("\"")) return value;
            string link = value.Substring(1, value.Length - 2);
            var dim = doc.Data.Dimensions.Find(d => string.Equals(d.Name, link, StringComparison.OrdinalIgnoreCase)
                || string.Equals(d.Name + "@" + doc.GetTitle(), link, StringComparison.OrdinalIgnoreCase));
            if (dim == null) return value;
            double metres = dim.Value;
            var own = dim.ConfigValues.Find(c => configuration != "" && string.Equals(c.Name, configuration, StringComparison.OrdinalIgnoreCase));
            if (own != null) double.TryParse(own.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out metres);
            return (metres * 1000).ToString("0.########", CultureInfo.InvariantCulture);
        }
    }
}
