/*
 * Reads function restriction settings from an XML fragment: one method gets a flag saying whether
 * restrictions are on, the other turns each item element into a FunctionItem keyed by its
 * FuncName. Both wrap the fragment in a temporary element so that several top-level elements parse
 * together, and they look only at direct children of that wrapper. The two calls are independent
 * and each parses the string anew.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace BRIVIMEX.ES.EPDM
{
    /// <summary>
    /// Holds one parsed item element; any attribute missing from the XML leaves its field at the
    /// type's default value.
    /// </summary>
    class FunctionItem
    {
        public string FuncName;
        public FuncType Type;
        public bool Allow;
        public string Description;
    }

    class FunctionRestrictions
    {
        public static bool ToEnable(string innerXML)
        {
            bool bEnable = false;

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("any");
            // Setting InnerXml throws XmlException on malformed text; the wrapper lets a fragment
            // such as <restriction Enabled="true"/><item/> parse despite having several roots.
            root.InnerXml = innerXML;

            XmlNode node = root.SelectSingleNode("restriction");
            if (node != null)
            {
                XmlAttribute attr = node.Attributes["Enabled"];
                if (attr != null)
                {
                    bool bResult;
                    // bool.TryParse accepts true or false in any letter case; other text such as
                    // "yes" leaves the result false.
                    if (bool.TryParse(attr.InnerText, out bResult))
                    {
                        bEnable = bResult;
                    }
                }
            }

            return bEnable;
        }

        public static Dictionary<string, FunctionItem> ToDictionary(string innerXML)
        {
            Dictionary<string, FunctionItem> dic = new Dictionary<string, FunctionItem>();

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("any");
            root.InnerXml = innerXML;

            XmlNodeList funcNodes = root.SelectNodes("item");
            foreach (XmlNode item in funcNodes)
            {
                FunctionItem func = new FunctionItem();
                XmlAttribute attr;

                attr = item.Attributes["FuncName"];
                if (attr != null)
                {
                    func.FuncName = attr.InnerText;
                }

                attr = item.Attributes["Type"];
                if (attr != null)
                {
                    // Enum.Parse throws when the text names no FuncType member.
                    func.Type = (FuncType)Enum.Parse(typeof(FuncType), attr.InnerText);
                }

                attr = item.Attributes["Allow"];
                if (attr != null)
                {
                    bool bResult;
                    if (bool.TryParse(attr.InnerText, out bResult))
                    {
                        func.Allow = bResult;
                    }
                }

                attr = item.Attributes["Description"];
                if (attr != null)
                {
                    func.Description = attr.InnerText;
                }

                // A repeated FuncName throws ArgumentException, and an item without FuncName gives
                // a null key, which throws ArgumentNullException.
                dic.Add(func.FuncName, func);
            }

            return dic;
        }


    }
}
