/*
 * Builds the diversion form from a license key and runs it as the application's message loop when
 * its RunStatus is true; otherwise it closes and disposes the form. Run always returns true.
 */
using SolidWorks.Interop.swdocumentmgr;
using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.Diversion
{
    class Diversion
    {
        public Diversion()
        {

        }

        public bool Run(string docLicenseKey)
        {
            FrmDiversion frmDiversion = new FrmDiversion(docLicenseKey);
            if (frmDiversion.RunStatus)
            {
                Application.Run(frmDiversion);
            }
            else
            {
                frmDiversion.Close();
                frmDiversion.Dispose();
            }
            return true;
        }

    }
}
