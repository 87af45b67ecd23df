using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.PropertyEditPDM
{
    /// <summary>
    /// Lists the files whose values were not written because they are not checked out to the
    /// logged-in user.
    /// </summary>
    public class LogWrite : Form
    {
        public LogWrite(string fileName, List<string> pathList)
        {
            Text = fileName;
            ClientSize = new Size(484, 262);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            Button close = new Button { Text = "Close", DialogResult = DialogResult.OK, Location = new Point(397, 228), Size = new Size(75, 24), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] {
                new Label { Text = "Not written, because these files are not checked out to you:", Location = new Point(12, 10), AutoSize = true },
                new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Lines = pathList.ToArray(),
                    Location = new Point(12, 30), Size = new Size(460, 190), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right },
                close });
            AcceptButton = CancelButton = close;
        }
    }
}
