// Stand-in for the CAD host's drawing layers (not the host's code): named layers kept with
// the document while it is open, and the current one.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class Layer
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public int Color { get; set; }
        public int Style { get; set; }
        public int Width { get; set; }
    }

    public class LayerMgr
    {
        internal readonly List<Layer> Layers = new List<Layer>();
        private string current = "";

        public string GetCurrentLayer() { return current; }

        public int SetCurrentLayer(string name)
        {
            if (name != "" && GetLayer(name) == null) return 1;
            current = name;
            return 0;
        }

        public object GetLayerList() { return Layers.Select(l => l.Name).ToArray(); }

        public object GetLayer(string name) { return Layers.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase)); }

        public int AddLayer(string name, string description, int color, int style, int width)
        {
            if (GetLayer(name) != null) return 1;
            Layers.Add(new Layer { Name = name, Description = description, Color = color, Style = style, Width = width });
            current = name;
            return 0;
        }
    }

    public partial class ModelDoc2
    {
        private readonly LayerMgr layerMgr = new LayerMgr();

        public dynamic GetLayerManager() { return layerMgr; }
    }

    public partial class DrawingDoc
    {
        public bool SetCurrentLayer(string name) { return ((LayerMgr)GetLayerManager()).SetCurrentLayer(name) == 0; }
    }
}
