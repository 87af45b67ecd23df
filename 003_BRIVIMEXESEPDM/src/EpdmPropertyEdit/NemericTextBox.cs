/*
 * A TextBox that accepts only digits and control characters by filtering typed characters and
 * pasted text at the window-message level. Pasted text is cut down to its digits and control
 * characters so that it fits MaxLength. When the box is validated, its text is re-parsed as a
 * decimal and rewritten, or cleared if parsing fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BRIVIMEX.ES.EPDM.EpdmPropertyEdit
{
    public class NemericTextBox : TextBox
    {
        private IContainer components;

        public NemericTextBox()
        {
            InitializeComponent();
        }

        public NemericTextBox(IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
        }

        #region "override"

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Character message: WParam holds the typed character, and returning without
                // calling base.WndProc discards it, so letters, signs and decimal points never
                // reach the box.
                case 0x0102: 
                    KeyPressEventArgs e = new KeyPressEventArgs((char)m.WParam.ToInt32());

                    if (!(Char.IsDigit(e.KeyChar)) && !(Char.IsControl(e.KeyChar)))
                    {
                        e.Handled = true;  
                        return;
                    }
                    break;

                // Paste message: it is handled here and never passed to the base, so the default
                // paste never runs, and whitespace-only clipboard text pastes nothing.
                case 0x0302:
                    if (Clipboard.ContainsText())
                    {
                        string term = Clipboard.GetDataObject().GetData(DataFormats.Text).ToString().Trim();
                        if(string.IsNullOrEmpty(term))
                        {
                            return;
                        }
                        string paste_text = GetNumericString(term);
                        if(!string.IsNullOrEmpty(paste_text))
                        {
                            this.SelectedText = paste_text;
                        }
                    }
                    return;
            }

            base.WndProc(ref m);
        }

        private string GetNumericString(string stTarget)
        {
            string res = string.Empty;

            foreach (char ch in stTarget)
            {
                if (Char.IsDigit(ch) || Char.IsControl(ch))
                {
                    // Other characters are skipped, and only this limit ends the scan. For
                    // example, with 5 characters of text, 2 of them selected and MaxLength 8, at
                    // most 5 characters are kept.
                    if (this.Text.Length - this.SelectedText.Length + res.Length + 1 <= this.MaxLength)
                    {
                        res += ch.ToString();
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return res;
        }

        private void NemericTextBox_Validated(object sender, EventArgs e)
        {
            string teg = this.Text;
            if(string.IsNullOrEmpty(teg))
            {
                return;
            }
            decimal deci_temp = 0;
            // Rewrites the text in decimal form, so "007" becomes "7". A digit string too large
            // for decimal fails to parse, and the box is cleared.
            if(decimal.TryParse(teg,out deci_temp))
            {
                this.Text = deci_temp.ToString();
            }
            else
            {
                this.Text = string.Empty;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Validated += new EventHandler(NemericTextBox_Validated);
            this.ResumeLayout(false);
        }
    }
}
