/*
 * Opens the automatic check-in dialog modally for the given license key, always returning true.
 */
using Common = BRIVIMEX.ES.EPDM.Common;


namespace BRIVIMEX.ES.EPDM.AutoCheckIn
{
    public class AutoCheckIn
    {
		public AutoCheckIn()
		{
		}

		public bool Run(string swDocLicenseKey)
		{
			// ????̒ǉ???
			FrmAutoCheckIn frm = new FrmAutoCheckIn(swDocLicenseKey);
			frm.ShowDialog();

			return true;
		}

	}
}
