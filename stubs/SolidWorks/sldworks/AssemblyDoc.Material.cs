// Stand-in for the CAD host's assemblies (not the host's code): saving the open documents that
// the components point at together with the assembly.
namespace SolidWorks.Interop.sldworks
{
    public partial class AssemblyDoc
    {
        internal void SaveReferences(int options)
        {
            foreach (var comp in AllComponents(Data.Components))
            {
                var doc = (ModelDoc2)ComponentOf(comp).GetModelDoc2();
                int errors = 0, warnings = 0;
                if (doc != null && doc != this) doc.Save3(options, ref errors, ref warnings);
            }
        }
    }
}
