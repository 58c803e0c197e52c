/*
 * Wraps four flat check boxes that fill orange when checked and exposes each box's checked state
 * as a bool property, with two of the boxes also able to be hidden. Each box's CheckedChanged is
 * forwarded as the control's own CheckedChanged, so a host handles one event whichever box
 * changed.
 */
using System;
using System.Windows.Forms;

namespace AirCon.Controls
{
    public partial class AirStreamCheckBoxesControl : UserControl
    {
        public AirStreamCheckBoxesControl()
        {
            InitializeComponent();
        }

        public bool SupplyAlternate { get; set; }
        public bool ExhaustAlternate { get; set; }

        /// <summary>
        /// These read and write the check boxes directly, so setting one from code raises
        /// CheckedChanged just as a click does, provided the value actually changes.
        /// </summary>
        public bool OutdoorAir { get { return checkBoxOutdoor.Checked; } set { checkBoxOutdoor.Checked = value; } }
        public bool ExhaustAir { get { return checkBoxExhaust.Checked; } set { checkBoxExhaust.Checked = value; } }
        public bool SupplyAir { get { return checkBoxSupply.Checked; } set { checkBoxSupply.Checked = value; } }
        public bool ExtractAir { get { return checkBoxExtract.Checked; } set { checkBoxExtract.Checked = value; } }

        /// <summary>
        /// Hiding a box leaves the others where they are, because the designer places each box at a
        /// fixed location.
        /// </summary>
        public bool ExhaustAirVisible { get { return checkBoxExhaust.Visible; } set { checkBoxExhaust.Visible = value; } }
        public bool OutdoorAirVisible { get { return checkBoxOutdoor.Visible; } set { checkBoxOutdoor.Visible = value; } }

        public event EventHandler CheckedChanged;

        private void OnChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// The original event args are passed on but the sender is replaced with this control, so a
        /// handler learns which box changed only by reading the properties.
        /// </summary>
        private void checkBoxOutdoor_CheckedChanged(object sender, EventArgs e)
        {            
            if (CheckedChanged != null) CheckedChanged(this, e);
        }

        private void checkBoxSupply_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null) CheckedChanged(this, e);
        }

        private void checkBoxExhaust_CheckedChanged(object sender, EventArgs e)
        {            
            if (CheckedChanged != null) CheckedChanged(this, e);
        }

        private void checkBoxExtract_CheckedChanged(object sender, EventArgs e)
        {            
            if (CheckedChanged != null) CheckedChanged(this, e);
        }
    }
}
