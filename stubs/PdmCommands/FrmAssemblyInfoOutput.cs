// Plain stand-in for the assembly-information window of the PDM add-in, whose code is not in
// this source set: it has only what AssemblyInfoOutput calls, and it never runs (RunStatus false).
namespace BRIVIMEX.ES.EPDM.AssemblyInfoOutput
{
    using System.Windows.Forms;

    class FrmAssemblyInfoOutput : Form
    {
        public FrmAssemblyInfoOutput(string docLicenseKey) { }

        public bool RunStatus { get { return false; } }
    }
}
