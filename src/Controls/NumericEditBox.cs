using System;
using System.Windows.Forms;

namespace AirCon.Controls
{
    /// <summary>
    /// A NumericUpDown whose text may be left blank: a blank box keeps its blank text when it is
    /// validated, so the owner can tell an empty entry from a zero (see FlowFrameControl_Leave).
    /// </summary>
    public class NumericEditBox : NumericUpDown
    {
        protected override void ValidateEditText()
        {
            if (Text != "")
                base.ValidateEditText();
        }

        /// <summary>
        /// A change of the text while the box has the focus is the user's, so it is taken when the
        /// box is left. (Mono keeps its mark of the program's own text when that text was already
        /// shown, and would take the user's next key for the program's.)
        /// </summary>
        protected override void OnTextBoxTextChanged(object source, EventArgs e)
        {
            if (ContainsFocus)
                ChangingText = false;
            base.OnTextBoxTextChanged(source, e);
        }
    }
}
