/*
 * Opens the form for a license key, running its message loop only when RunStatus is true and
 * otherwise disposing it unshown.
 */
using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.AssemblyInfoOutput
{
    class AssemblyInfoOutput
    {
        public AssemblyInfoOutput()
        {
        }

        public bool Run(string docLicenseKey)
        {
            FrmAssemblyInfoOutput frm = new FrmAssemblyInfoOutput(docLicenseKey);
            if (frm.RunStatus == true)
            {
                // Blocks until the form closes.
                Application.Run(frm);
            }
            else
            {
                frm.Close();
                frm.Dispose();
            }
            // Returns true either way.
            return true;
        }
    }
}
