/*
 * Builds a MachineRestrictions from an XML fragment: an Enabled flag read from a restriction
 * element and a list of machine names taken from item elements. FromXml calls two private helpers
 * that each parse the string on their own under a temporary wrapper element, so malformed XML
 * throws from the first of them.
 */
using System.Collections.Generic;
using System.Xml;

namespace BRIVIMEX.ES.EPDM
{
    class MachineRestrictions
    {
        public bool Enable
        {
            get;
            set;
        }

        public List<string> Items
        {
            get;
            set;
        }

        /// <summary>
        /// With no restriction element Enable is false, and with no item elements Items is an empty
        /// list rather than null.
        /// </summary>
        public static MachineRestrictions FromXml(string innerXML)
        {
            return new MachineRestrictions()
            {
                Enable = ToEnable(innerXML),
                Items = ToItems(innerXML)
            };
        }

        private static bool ToEnable(string innerXML)
        {
            bool bEnable = false;

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("any");
            root.InnerXml = innerXML;

            XmlNode node = root.SelectSingleNode("restriction");
            if (node != null)
            {
                XmlAttribute attr = node.Attributes["Enabled"];
                if (attr != null)
                {
                    bool bResult;
                    // Text that bool.TryParse rejects, such as "1", keeps Enable false.
                    if (bool.TryParse(attr.InnerText, out bResult))
                    {
                        bEnable = bResult;
                    }
                }
            }

            return bEnable;
        }

        private static List<string> ToItems(string innerXML)
        {
            List<string> listResult = new List<string>();

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("any");
            root.InnerXml = innerXML;

            XmlNodeList itemNodes = root.SelectNodes("item");
            foreach (XmlNode item in itemNodes)
            {
                // Items without a Machine attribute are skipped; repeated names are kept in
                // document order.
                XmlAttribute attr = item.Attributes["Machine"];
                if (attr != null)
                {
                    listResult.Add(attr.InnerText);
                }
            }

            return listResult;
        }
    }
}
