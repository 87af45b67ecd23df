// Plain stand-in for the diversion window of the PDM add-in, whose code is not in this source
// set: it has only what Diversion calls, and it never runs (RunStatus false).
namespace BRIVIMEX.ES.EPDM.Diversion
{
    using System.Windows.Forms;

    class FrmDiversion : Form
    {
        public FrmDiversion(string docLicenseKey) { }

        public bool RunStatus { get { return false; } }
    }
}
