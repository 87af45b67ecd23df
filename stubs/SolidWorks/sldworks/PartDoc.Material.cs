// Stand-in for the CAD host's parts (not the host's code): the material of each configuration,
// by name and by the library (database) it comes from.
namespace SolidWorks.Interop.sldworks
{
    public partial class PartDoc
    {
        /// <summary>The configuration by name; "" is the active one.</summary>
        private ConfigData MaterialConfig(string configuration)
        {
            return Data.Config(string.IsNullOrEmpty(configuration) ? Data.ActiveConfiguration : configuration);
        }

        public string GetMaterialPropertyName2(string configuration, out string database)
        {
            var config = MaterialConfig(configuration);
            database = config == null ? "" : config.Database;
            return config == null ? "" : config.Material;
        }

        public void SetMaterialPropertyName2(string configuration, string database, string name)
        {
            var config = MaterialConfig(configuration);
            if (config == null) return;
            config.Database = database ?? "";
            config.Material = name ?? "";
            Dirty = true;
        }
    }
}
