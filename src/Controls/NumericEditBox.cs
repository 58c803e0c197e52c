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
    }
}
