/*
 * Draws a check box centred in a DataGridView column header and toggles it when the user clicks on
 * it. Paint records where the glyph sits in grid coordinates. OnMouseClick uses that rectangle as
 * a hit test, flips the state, raises OnCheckBoxClicked with the new value and invalidates the
 * cell so Paint draws it again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    public class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Changed only by a click on the glyph; Checked has no setter, so code outside the class
        /// can only read it.
        /// </summary>
        bool _checked;
        /// <summary>
        /// Top-left of the cell in grid coordinates at the last paint, used to turn cell-relative
        /// click offsets into grid coordinates.
        /// </summary>
        Point _cellPos;
        Rectangle _cbxRect;

        public delegate void CheckBoxClickedHandler(bool status);
        public event CheckBoxClickedHandler OnCheckBoxClicked;

        public bool Checked { get { return _checked; } }

        public DataGridViewCheckBoxHeaderCell()
        {
        }

        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            Size size = CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal); //Get check box size

            Point p = new Point();
            // Integer division centres the glyph: a cell at X=100 and 60 wide with a 13-wide glyph
            // gives 100 + 47/2 = 123.
            p.X = cellBounds.Location.X + (cellBounds.Width - size.Width) / 2;
            p.Y = cellBounds.Location.Y + (cellBounds.Height - size.Height) / 2;
            _cbxRect = new Rectangle(p, size); //Create check box rectangle
            _cellPos = cellBounds.Location;

            CheckBoxRenderer.DrawCheckBox(graphics, p, _checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
        }

        protected override void OnMouseClick(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Until the first Paint the rectangle is empty, so no click counts as a hit.
            if (!_cbxRect.Contains(new Point(e.X + _cellPos.X, e.Y + _cellPos.Y)))
                return;

            // The state is flipped before the event fires, so handlers receive the new value.
            _checked = !_checked; //Change state

            if (OnCheckBoxClicked != null)
                OnCheckBoxClicked(_checked); //Delegate

            //Redraw the check box after click
            this.DataGridView.InvalidateCell(this);
        }
    }
}
