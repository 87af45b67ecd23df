// Stand-in for the CAD host's configurations (not the host's code).
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public interface IConfigurationManager
    {
        Configuration ActiveConfiguration { get; }
    }

    public class ConfigurationManager : IConfigurationManager
    {
        private readonly ModelDoc2 doc;

        internal ConfigurationManager(ModelDoc2 doc) { this.doc = doc; }

        public Configuration ActiveConfiguration
        {
            get { return (Configuration)doc.GetConfigurationByName(doc.Data.ActiveConfiguration); }
        }
    }

    public partial class Configuration
    {
        private readonly ModelDoc2 doc;
        internal readonly ConfigData Data;

        internal Configuration(ModelDoc2 doc, ConfigData data)
        {
            this.doc = doc;
            Data = data;
        }

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        public CustomPropertyManager CustomPropertyManager { get { return doc.Extension.get_CustomPropertyManager(Data.Name); } }

        /// <summary>The root component of an assembly in this configuration; null for parts and drawings.</summary>
        public Component2 GetRootComponent3(bool resolve)
        {
            var asm = doc as AssemblyDoc;
            return asm == null ? null : asm.Root(Data.Name);
        }

        public Component2 IGetRootComponent2() { return GetRootComponent3(true); }
    }
}
