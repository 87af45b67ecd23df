// Stand-in for the CAD host's configurations (not the host's code): adding one as a copy of
// the active configuration.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public partial class ModelDoc2
    {
        /// <summary>Adds a configuration that copies the active one (properties, material, dimension values) and shows it.</summary>
        public bool AddConfiguration3(string name, string comment, string alternateName, int options)
        {
            if (string.IsNullOrEmpty(name) || Data.Config(name) != null) return false;
            var active = Data.Config(Data.ActiveConfiguration);
            Data.Configurations.Add(new ConfigData
            {
                Name = name,
                Material = active.Material,
                Database = active.Database,
                Properties = active.Properties.Select(p => new PropData { Name = p.Name, Type = p.Type, Value = p.Value }).ToList()
            });
            foreach (var dim in Data.Dimensions)
            {
                var own = dim.ConfigValues.Find(c => c.Name == active.Name);
                if (own != null) dim.ConfigValues.Add(new PropData { Name = name, Value = own.Value });
            }
            Data.ActiveConfiguration = name;
            Dirty = true;
            return true;
        }
    }
}
