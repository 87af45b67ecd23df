/*
 * Reads the Functions XML fragment of a license row. ToEnable tells whether function restriction
 * is switched on, and ToDictionary builds a table of the listed functions keyed by name. Both wrap
 * the fragment in a detached element so it may hold several top-level elements, and both throw
 * XmlException on malformed text. LicenseChecker calls ToDictionary only when ToEnable has
 * returned true for the same text.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace TemplateDesign.SWAddin
{
    class FunctionRestrictions
    {
        public static bool ToEnable(string innerXML)
        {
            // Restriction is off unless the first restriction child has an Enabled attribute that
            // bool.TryParse reads as true, such as "True" or "true". A missing element, a missing
            // attribute or text that does not parse all leave it off.
            bool enable = false;
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("any");
            root.InnerXml = innerXML;

            XmlNode node = root.SelectSingleNode("restriction");
            if (node != null)
            {
                XmlAttribute aEnable = node.Attributes["Enabled"];
                if (aEnable != null)
                {
                    bool bValue = false;
                    if (bool.TryParse(aEnable.InnerText,out bValue))
                    {
                        enable = bValue;
                    }
                }
            }

            return enable;
        }

        public static Dictionary<string, FunctionItem> ToDictionary(string innerXML)
        {
            Dictionary<string, FunctionItem> madictionary = new Dictionary<string, FunctionItem>();

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("any");
            root.InnerXml = innerXML;

            XmlNodeList nodes = root.SelectNodes("item");

            foreach (XmlNode node in nodes)
            {
                // Any missing attribute leaves its field at the default: null for the strings, the
                // zero value of FuncType and false for Allow.
                FunctionItem item = new FunctionItem();
                XmlAttribute aFuncName = node.Attributes["FuncName"];
                if (aFuncName != null)
                {
                    item.FuncName = aFuncName.InnerText;
                }
                XmlAttribute aType = node.Attributes["Type"];
                if (aType != null)
                {
                    // Enum.Parse here is case-sensitive and throws on a name that FuncType does
                    // not define.
                    item.Type = (FuncType)Enum.Parse(typeof(FuncType), aType.InnerText);
                }
                XmlAttribute aAllow = node.Attributes["Allow"];
                if (aAllow != null)
                {
                    bool bValue = false;
                    if (bool.TryParse(aAllow.InnerText, out bValue))
                    {
                        item.Allow= bValue;
                    }
                }
                XmlAttribute aDescription = node.Attributes["Description"];
                if (aDescription != null)
                {
                    item.Description = aDescription.InnerText;
                }
                // Dictionary.Add throws on a duplicate FuncName and on an item with no FuncName,
                // so each item must carry a unique name.
                madictionary.Add(item.FuncName, item);
            }

            return madictionary;
        }
    }
}
