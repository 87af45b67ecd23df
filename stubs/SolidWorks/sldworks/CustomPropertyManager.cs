// Stand-in for the CAD host's custom properties (not the host's code): the file-level list
// (configuration "") or one configuration's list of the DocData model.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class CustomPropertyManager
    {
        private readonly ModelDoc2 doc;
        private readonly string configuration;

        internal CustomPropertyManager(ModelDoc2 doc, string configuration)
        {
            this.doc = doc;
            this.configuration = configuration ?? "";
        }

        private List<PropData> List
        {
            get
            {
                if (configuration == "") return doc.Data.Properties;
                var config = doc.Data.Config(configuration);
                return config == null ? new List<PropData>() : config.Properties;
            }
        }

        private PropData Find(string name)
        {
            return List.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public int Count { get { return List.Count; } }

        public object GetNames() { return List.Count == 0 ? null : List.Select(p => p.Name).ToArray(); }

        public int GetType2(string name)
        {
            var prop = Find(name);
            return prop == null ? (int)swCustomInfoType_e.swCustomInfoUnknown : prop.Type;
        }

        public void Get2(string name, out string value, out string resolved)
        {
            var prop = Find(name);
            value = prop == null ? "" : prop.Value;
            resolved = Evaluate(value);
        }

        public int Get5(string name, bool useCached, out string value, out string resolved, out bool wasResolved)
        {
            var prop = Find(name);
            value = prop == null ? "" : prop.Value;
            resolved = Evaluate(value);
            wasResolved = false;
            return prop == null ? (int)swCustomInfoGetResult_e.swCustomInfoGetResult_NotPresent : (int)swCustomInfoGetResult_e.swCustomInfoGetResult_ResolvedValue;
        }

        public int GetAll(ref object names, ref object types, ref object values)
        {
            names = List.Select(p => p.Name).ToArray();
            types = List.Select(p => p.Type).ToArray();
            values = List.Select(p => p.Value).ToArray();
            return List.Count;
        }

        /// <summary>Adds a property; 1 when added, 0 when one of that name exists.</summary>
        public int Add2(string name, int type, string value)
        {
            if (Find(name) != null) return 0;
            Change(name, null, value, type);
            return 1;
        }

        public int Add3(string name, int type, string value, int overwrite)
        {
            var prop = Find(name);
            if (prop != null)
            {
                if (overwrite == (int)swCustomPropertyAddOption_e.swCustomPropertyOnlyIfNew) return (int)swCustomInfoAddResult_e.swCustomInfoAddResult_FailedToAdd;
                if (overwrite == (int)swCustomPropertyAddOption_e.swCustomPropertyDeleteAndAdd) List.Remove(prop);
                else
                {
                    Change(name, prop, value, prop.Type);
                    return (int)swCustomInfoAddResult_e.swCustomInfoAddResult_AddedOrChanged;
                }
            }
            Change(name, null, value, type);
            return (int)swCustomInfoAddResult_e.swCustomInfoAddResult_AddedOrChanged;
        }

        /// <summary>Sets the value of an existing property; 0 when set, 1 when there is none.</summary>
        public int Set(string name, string value)
        {
            var prop = Find(name);
            if (prop == null) return 1;
            Change(name, prop, value, prop.Type);
            return 0;
        }

        public int Set2(string name, string value)
        {
            return Set(name, value) == 0 ? (int)swCustomInfoSetResult_e.swCustomInfoSetResult_Success : (int)swCustomInfoSetResult_e.swCustomInfoSetResult_NotPresent;
        }

        /// <summary>Deletes a property; 0 when deleted, 1 when there is none.</summary>
        public int Delete(string name)
        {
            var prop = Find(name);
            if (prop == null) return 1;
            List.Remove(prop);
            doc.Dirty = true;
            return 0;
        }

        public int Delete2(string name) { return Delete(name); }

        private void Change(string name, PropData prop, string value, int type)
        {
            string old = prop == null ? "" : prop.Value;
            if (prop == null)
            {
                if (configuration != "" && doc.Data.Config(configuration) == null) return;
                prop = new PropData { Name = name, Type = type };
                List.Add(prop);
            }
            prop.Value = value ?? "";
            doc.Dirty = true;
            doc.RaisePropertyChange(name, configuration, old, prop.Value, prop.Type);
        }
    }
}
