/*
 * Turns a license row's Machines XML fragment into an on/off flag and the list of machine
 * identifiers it names. FromXml is the entry point and parses the same text twice, once for the
 * flag and once for the items. CheckMachineAndVersion uses the flag to choose matching by machine
 * over matching by serial.
 */
using System.Collections.Generic;
using System.Xml;

namespace TemplateDesign.SWAddin
{
    class MachineRestrictions
    {
        public bool Enable { get; set; }
        public List<string> Items { get; set; }

        public static MachineRestrictions FromXml(string innerXML)
        {
            return new MachineRestrictions {
                Enable = MachineRestrictions.ToEnable(innerXML),
                Items = MachineRestrictions.ToItems(innerXML)
            };
        }

        private static bool ToEnable(string innerXML)
        {
            // Restriction is off unless the first restriction child has an Enabled attribute that
            // bool.TryParse reads as true.
            bool enable = false;
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("any");
            // Setting the fragment as inner XML of a detached element lets several top-level
            // elements parse, and malformed text throws XmlException.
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

        private static List<string> ToItems(string innerXML)
        {
            List<string> list = new List<string>();

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("any");
            root.InnerXml = innerXML;

            XmlNodeList nodes = root.SelectNodes("item");

            foreach (XmlNode node in nodes)
            {
                // Items without a Machine attribute are skipped and duplicates are kept; the
                // values are compared with the hashed machine ID.
                XmlAttribute a = node.Attributes["Machine"];

                if (a != null)
                {
                    list.Add(a.InnerText);
                }
            }

            return list;
        }
    }
}
